/*
 * Defines the public style object and two closed sets of named values: the style type and the
 * built-in style identifiers. Each set maps a file value to one shared instance. The constructors
 * are private, so the static fields are the only instances. findByValue scans sValues and returns
 * null for any value not listed. The style object itself only keeps the model it was built from.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A named style of the style sheet.</summary>
    public class NamedStyle
    {
        /// <summary>Values of Type.</summary>
        public sealed class Type : NamedConstant
        {
            public static readonly Type Paragraph = new Type("Paragraph", 1);
            public static readonly Type Character = new Type("Character", 2);
            public static readonly Type Table = new Type("Table", 3);
            public static readonly Type List = new Type("List", 4);
            /// <summary>
            /// Static initializers run in textual order, so this array must come after the fields,
            /// or it would hold nulls. A field left out of it can never be found.
            /// </summary>
            private static readonly Type[] sValues = { Paragraph, Character, Table, List };
            private Type(string aName, int aValue) : base(aName, aValue) { }
            public static Type findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>Values of BuiltIn.</summary>
        public sealed class BuiltIn : NamedConstant
        {
            public static readonly BuiltIn Normal = new BuiltIn("Normal", 0);
            public static readonly BuiltIn Heading1 = new BuiltIn("Heading1", 1);
            public static readonly BuiltIn Heading2 = new BuiltIn("Heading2", 2);
            public static readonly BuiltIn Heading3 = new BuiltIn("Heading3", 3);
            public static readonly BuiltIn Heading4 = new BuiltIn("Heading4", 4);
            public static readonly BuiltIn Heading5 = new BuiltIn("Heading5", 5);
            public static readonly BuiltIn Heading6 = new BuiltIn("Heading6", 6);
            public static readonly BuiltIn Heading7 = new BuiltIn("Heading7", 7);
            public static readonly BuiltIn Heading8 = new BuiltIn("Heading8", 8);
            public static readonly BuiltIn Heading9 = new BuiltIn("Heading9", 9);
            /// <summary>
            /// Built-in ids are not contiguous: 10 to 64 have no instance, so findByValue(10) gives
            /// null.
            /// </summary>
            public static readonly BuiltIn DefaultParagraphFont = new BuiltIn("DefaultParagraphFont", 65);
            public static readonly BuiltIn TableNormal = new BuiltIn("TableNormal", 105);
            public static readonly BuiltIn NoList = new BuiltIn("NoList", 107);
            private static readonly BuiltIn[] sValues = { Normal, Heading1, Heading2, Heading3, Heading4, Heading5, Heading6, Heading7, Heading8, Heading9, DefaultParagraphFont, TableNormal, NoList };
            private BuiltIn(string aName, int aValue) : base(aName, aValue) { }
            public static BuiltIn findByValue(int aValue) { return find(sValues, aValue); }
        }

        private readonly NamedStyleModel mModel;
        internal NamedStyle(NamedStyleModel aModel)
        {
            mModel = aModel;
        }
    }
}
