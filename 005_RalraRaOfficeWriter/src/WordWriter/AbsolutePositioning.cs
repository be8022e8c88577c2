/*
 * Frame placement, with named constants for the horizontal and vertical origin whose numbers are
 * the values stored in the file. findByValue turns a stored number back into its constant, using
 * the shared find helper over each class's sValues array. The public object only holds the
 * internal model it was created with.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Frame placement of a paragraph or table.</summary>
    public class AbsolutePositioning
    {
        /// <summary>Values of HorizontalOrigin.</summary>
        public sealed class HorizontalOrigin : NamedConstant
        {
            public static readonly HorizontalOrigin Column = new HorizontalOrigin("Column", 0);
            public static readonly HorizontalOrigin Margin = new HorizontalOrigin("Margin", 1);
            public static readonly HorizontalOrigin Page = new HorizontalOrigin("Page", 2);
            /// <summary>
            /// findByValue searches only this array, so a new constant must be added here as well.
            /// </summary>
            private static readonly HorizontalOrigin[] sValues = { Column, Margin, Page };
            /// <summary>
            /// The private constructor keeps the static fields the only instances.
            /// </summary>
            private HorizontalOrigin(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static HorizontalOrigin findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>Values of VerticalOrigin.</summary>
        public sealed class VerticalOrigin : NamedConstant
        {
            public static readonly VerticalOrigin Margin = new VerticalOrigin("Margin", 0);
            public static readonly VerticalOrigin Page = new VerticalOrigin("Page", 1);
            public static readonly VerticalOrigin Paragraph = new VerticalOrigin("Paragraph", 2);
            private static readonly VerticalOrigin[] sValues = { Margin, Page, Paragraph };
            private VerticalOrigin(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static VerticalOrigin findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>
        /// Set once by internal code, since the constructor is not public.
        /// </summary>
        private readonly AbsolutePositioningModel mModel;
        internal AbsolutePositioning(AbsolutePositioningModel aModel)
        {
            mModel = aModel;
        }
    }
}
