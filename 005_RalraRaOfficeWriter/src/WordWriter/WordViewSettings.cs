namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>View settings of a document.</summary>
    public class WordViewSettings
    {
        /// <summary>Values of ViewType.</summary>
        public sealed class ViewType
        {
            public static readonly ViewType None = new ViewType("None", 0);
            public static readonly ViewType Print = new ViewType("Print", 1);
            public static readonly ViewType Outline = new ViewType("Outline", 2);
            public static readonly ViewType Master = new ViewType("Master", 3);
            public static readonly ViewType Normal = new ViewType("Normal", 4);
            public static readonly ViewType Web = new ViewType("Web", 5);
            private static readonly ViewType[] sValues = { None, Print, Outline, Master, Normal, Web };
            private readonly string mName;
            private readonly int mValue;
            private ViewType(string aName, int aValue) { mName = aName; mValue = aValue; }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public override string ToString() { return mName; }
            /// <summary>The instance for a stored value, or null when none has it.</summary>
            public static ViewType findByValue(int aValue)
            {
                foreach (ViewType item in sValues)
                    if (item.mValue == aValue) return item;
                return null;
            }
        }

        /// <summary>Values of ZoomType.</summary>
        public sealed class ZoomType
        {
            public static readonly ZoomType None = new ZoomType("None", 0);
            public static readonly ZoomType FullPage = new ZoomType("FullPage", 1);
            public static readonly ZoomType BestFit = new ZoomType("BestFit", 2);
            public static readonly ZoomType TextFit = new ZoomType("TextFit", 3);
            private static readonly ZoomType[] sValues = { None, FullPage, BestFit, TextFit };
            private readonly string mName;
            private readonly int mValue;
            private ZoomType(string aName, int aValue) { mName = aName; mValue = aValue; }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public override string ToString() { return mName; }
            /// <summary>The instance for a stored value, or null when none has it.</summary>
            public static ZoomType findByValue(int aValue)
            {
                foreach (ZoomType item in sValues)
                    if (item.mValue == aValue) return item;
                return null;
            }
        }

        private readonly WordDocumentProperties mModel;
        internal WordViewSettings(WordDocumentProperties aModel)
        {
            mModel = aModel;
        }
    }
}
