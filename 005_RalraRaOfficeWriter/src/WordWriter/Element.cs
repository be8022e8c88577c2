namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A part of a Word document: section, paragraph, run, table, field, ...</summary>
    public class Element
    {
        /// <summary>Kinds of element.</summary>
        public sealed class Type
        {
            public static readonly Type Unspecified = new Type("Unspecified", 0);
            public static readonly Type Document = new Type("Document", 1);
            public static readonly Type Section = new Type("Section", 2);
            public static readonly Type Paragraph = new Type("Paragraph", 3);
            public static readonly Type CharacterRun = new Type("CharacterRun", 4);
            public static readonly Type Table = new Type("Table", 5);
            public static readonly Type TableCell = new Type("TableCell", 6);
            public static readonly Type List = new Type("List", 7);
            public static readonly Type ListEntry = new Type("ListEntry", 8);
            public static readonly Type Field = new Type("Field", 9);
            public static readonly Type MergeField = new Type("MergeField", 10);
            public static readonly Type Hyperlink = new Type("Hyperlink", 11);
            public static readonly Type InlineImage = new Type("InlineImage", 12);
            public static readonly Type Bookmark = new Type("Bookmark", 13);
            public static readonly Type HeaderFooter = new Type("HeaderFooter", 14);
            private readonly string mName;
            private readonly int mValue;
            private Type(string aName, int aValue) { mName = aName; mValue = aValue; }
            public override string ToString() { return mName; }
        }

        /// <summary>Kinds of break.</summary>
        public sealed class BreakType
        {
            public static readonly BreakType Page = new BreakType("Page", 0);
            public static readonly BreakType Column = new BreakType("Column", 1);
            public static readonly BreakType TextWrap = new BreakType("TextWrap", 2);
            private readonly string mName;
            private readonly int mValue;
            private BreakType(string aName, int aValue) { mName = aName; mValue = aValue; }
            public override string ToString() { return mName; }
        }

        private readonly ElementModel mModel;
        internal Element(ElementModel aModel)
        {
            mModel = aModel;
        }
        internal ElementModel Model
        {
            get { return mModel; }
        }
    }
}
