namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A Word document opened or created by a WordApplication.</summary>
    public class Document : Element
    {
        /// <summary>Values of Autoformat.</summary>
        public sealed class Autoformat
        {
            public static readonly Autoformat Document = new Autoformat("Document", 0);
            public static readonly Autoformat Letter = new Autoformat("Letter", 1);
            public static readonly Autoformat Email = new Autoformat("Email", 2);
            private static readonly Autoformat[] sValues = { Document, Letter, Email };
            private readonly string mName;
            private readonly int mValue;
            private Autoformat(string aName, int aValue) { mName = aName; mValue = aValue; }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public override string ToString() { return mName; }
            /// <summary>The instance for a stored value, or null when none has it.</summary>
            public static Autoformat findByValue(int aValue)
            {
                foreach (Autoformat item in sValues)
                    if (item.mValue == aValue) return item;
                return null;
            }
        }

        /// <summary>Values of Gutter.</summary>
        public sealed class Gutter
        {
            public static readonly Gutter Left = new Gutter("Left", 0);
            public static readonly Gutter Top = new Gutter("Top", 1);
            private static readonly Gutter[] sValues = { Left, Top };
            private readonly string mName;
            private readonly int mValue;
            private Gutter(string aName, int aValue) { mName = aName; mValue = aValue; }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public override string ToString() { return mName; }
            /// <summary>The instance for a stored value, or null when none has it.</summary>
            public static Gutter findByValue(int aValue)
            {
                foreach (Gutter item in sValues)
                    if (item.mValue == aValue) return item;
                return null;
            }
        }

        internal Document(WWDocument aModel) : base(aModel)
        {
        }
    }
}
