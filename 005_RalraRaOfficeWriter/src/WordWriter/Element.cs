/*
 * Represents any part of a Word document over an ElementModel, which subclasses such as Document
 * pass to the constructor. The nested Type and BreakType classes are named constants that identify
 * a kind of element or break by instance.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A part of a Word document: section, paragraph, run, table, field, ...</summary>
    public class Element
    {
        /// <summary>Kinds of element.</summary>
        public sealed class Type : NamedConstant
        {
            public static readonly Type Unspecified = new Type("Unspecified");
            public static readonly Type Document = new Type("Document");
            public static readonly Type Section = new Type("Section");
            public static readonly Type Paragraph = new Type("Paragraph");
            public static readonly Type CharacterRun = new Type("CharacterRun");
            public static readonly Type Table = new Type("Table");
            public static readonly Type TableCell = new Type("TableCell");
            public static readonly Type List = new Type("List");
            public static readonly Type ListEntry = new Type("ListEntry");
            public static readonly Type Field = new Type("Field");
            public static readonly Type MergeField = new Type("MergeField");
            public static readonly Type Hyperlink = new Type("Hyperlink");
            public static readonly Type InlineImage = new Type("InlineImage");
            public static readonly Type Bookmark = new Type("Bookmark");
            public static readonly Type HeaderFooter = new Type("HeaderFooter");
            /// <summary>
            /// Every Type is created with value 0, so two kinds can only be told apart by reference
            /// or by name, never by value.
            /// </summary>
            private Type(string aName) : base(aName, 0) { }
        }

        /// <summary>Kinds of break.</summary>
        public sealed class BreakType : NamedConstant
        {
            public static readonly BreakType Page = new BreakType("Page");
            public static readonly BreakType Column = new BreakType("Column");
            public static readonly BreakType TextWrap = new BreakType("TextWrap");
            /// <summary>
            /// BreakType constants also all carry 0. Compare them by reference, as with Type.
            /// </summary>
            private BreakType(string aName) : base(aName, 0) { }
        }

        /// <summary>
        /// The model is set once in the constructor and never replaced. Subclasses and other
        /// internal code reach it through Model.
        /// </summary>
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
