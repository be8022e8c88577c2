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
            private static readonly Type[] sValues = { Unspecified, Document, Section, Paragraph, CharacterRun, Table, TableCell, List, ListEntry, Field, MergeField, Hyperlink, InlineImage, Bookmark, HeaderFooter };
            private readonly string mName;
            private readonly int mValue;
            private Type(string aName, int aValue) { mName = aName; mValue = aValue; }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public override string ToString() { return mName; }
            /// <summary>The instance for a stored value, or null when none has it.</summary>
            public static Type findByValue(int aValue)
            {
                foreach (Type item in sValues)
                    if (item.mValue == aValue) return item;
                return null;
            }
        }

        /// <summary>Kinds of break.</summary>
        public sealed class BreakType
        {
            public static readonly BreakType Page = new BreakType("Page", 0);
            public static readonly BreakType Column = new BreakType("Column", 1);
            public static readonly BreakType TextWrap = new BreakType("TextWrap", 2);
            private static readonly BreakType[] sValues = { Page, Column, TextWrap };
            private readonly string mName;
            private readonly int mValue;
            private BreakType(string aName, int aValue) { mName = aName; mValue = aValue; }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public override string ToString() { return mName; }
            /// <summary>The instance for a stored value, or null when none has it.</summary>
            public static BreakType findByValue(int aValue)
            {
                foreach (BreakType item in sValues)
                    if (item.mValue == aValue) return item;
                return null;
            }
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
        /// <summary>The kind of this element.</summary>
        public Type ElementType
        {
            get { return mModel.ElementType; }
        }

        /// <summary>The text of this element.</summary>
        public string Text
        {
            get { return mModel.Text; }
        }

        /// <summary>The child elements of this element.</summary>
        public Element[] Children
        {
            get { return Wrap(mModel.Children); }
        }

        /// <summary>The elements of one kind inside this element.</summary>
        public Element[] GetElements(Type aType)
        {
            return Wrap(mModel.getElements(aType));
        }

        /// <summary>Inserts text at the end of this element.</summary>
        public CharacterRun InsertTextAfter(string aText, bool aNewRun)
        {
            return new CharacterRun(mModel.insertTextAfter(aText, aNewRun));
        }

        /// <summary>Inserts text at the start of this element.</summary>
        public CharacterRun InsertTextBefore(string aText, bool aNewRun)
        {
            return new CharacterRun(mModel.insertTextBefore(aText, aNewRun));
        }

        /// <summary>Deletes this element from its document.</summary>
        public void DeleteElement()
        {
            mModel.deleteElement();
        }

        private static Element[] Wrap(ElementModel[] aModels)
        {
            if (aModels == null) return new Element[0];
            Element[] result = new Element[aModels.Length];
            for (int i = 0; i < aModels.Length; i++)
                result[i] = aModels[i].Interface;
            return result;
        }
    }
}
