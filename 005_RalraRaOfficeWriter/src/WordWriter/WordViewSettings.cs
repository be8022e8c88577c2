/*
 * Keeps the document properties model for the view settings and defines two sets of named
 * constants, ViewType and ZoomType, each pairing a name with the number stored in the file. Each
 * nested class has a private constructor, so its static instances are its only values. findByValue
 * looks a number up among them through the base class's find.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>View settings of a document.</summary>
    public class WordViewSettings
    {
        /// <summary>Values of ViewType.</summary>
        public sealed class ViewType : NamedConstant
        {
            public static readonly ViewType None = new ViewType("None", 0);
            public static readonly ViewType Print = new ViewType("Print", 1);
            public static readonly ViewType Outline = new ViewType("Outline", 2);
            public static readonly ViewType Master = new ViewType("Master", 3);
            public static readonly ViewType Normal = new ViewType("Normal", 4);
            public static readonly ViewType Web = new ViewType("Web", 5);
            /// <summary>
            /// This array is declared after the instances because static initializers run in
            /// textual order; placed earlier, it would hold nulls. A new constant must also be
            /// added here, or findByValue will not find it.
            /// </summary>
            private static readonly ViewType[] sValues = { None, Print, Outline, Master, Normal, Web };
            private ViewType(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static ViewType findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>Values of ZoomType.</summary>
        public sealed class ZoomType : NamedConstant
        {
            public static readonly ZoomType None = new ZoomType("None", 0);
            public static readonly ZoomType FullPage = new ZoomType("FullPage", 1);
            public static readonly ZoomType BestFit = new ZoomType("BestFit", 2);
            public static readonly ZoomType TextFit = new ZoomType("TextFit", 3);
            /// <summary>
            /// As with ViewType, findByValue searches only the instances listed here, so this array
            /// must come after them.
            /// </summary>
            private static readonly ZoomType[] sValues = { None, FullPage, BestFit, TextFit };
            private ZoomType(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static ZoomType findByValue(int aValue) { return find(sValues, aValue); }
        }

        private readonly WordDocumentProperties mModel;
        internal WordViewSettings(WordDocumentProperties aModel)
        {
            mModel = aModel;
        }
    }
}
