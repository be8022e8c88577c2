/*
 * Represents a Word document as an Element built over a WWDocument model. It also defines two sets
 * of named constants, Autoformat and Gutter, where each constant pairs a display name with the
 * integer stored in the file. findByValue turns such an integer back into its constant.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A Word document opened or created by a WordApplication.</summary>
    public class Document : Element
    {
        /// <summary>Values of Autoformat.</summary>
        public sealed class Autoformat : NamedConstant
        {
            public static readonly Autoformat Document = new Autoformat("Document", 0);
            public static readonly Autoformat Letter = new Autoformat("Letter", 1);
            public static readonly Autoformat Email = new Autoformat("Email", 2);
            /// <summary>
            /// findByValue searches only this array, so a constant added above must also be listed
            /// here.
            /// </summary>
            private static readonly Autoformat[] sValues = { Document, Letter, Email };
            private Autoformat(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static Autoformat findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>Values of Gutter.</summary>
        public sealed class Gutter : NamedConstant
        {
            public static readonly Gutter Left = new Gutter("Left", 0);
            public static readonly Gutter Top = new Gutter("Top", 1);
            /// <summary>
            /// The same rule applies here: Gutter.findByValue looks only in this array, so Left and
            /// Top are the only values it can return.
            /// </summary>
            private static readonly Gutter[] sValues = { Left, Top };
            private Gutter(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static Gutter findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>
        /// The WWDocument goes straight to Element's constructor, so it must convert to an
        /// ElementModel.
        /// </summary>
        internal Document(WWDocument aModel) : base(aModel)
        {
        }
    }
}
