namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Frame placement of a paragraph or table.</summary>
    public class AbsolutePositioning
    {
        /// <summary>Values of HorizontalOrigin.</summary>
        public sealed class HorizontalOrigin
        {
            public static readonly HorizontalOrigin Column = new HorizontalOrigin("Column", 0);
            public static readonly HorizontalOrigin Margin = new HorizontalOrigin("Margin", 1);
            public static readonly HorizontalOrigin Page = new HorizontalOrigin("Page", 2);
            private static readonly HorizontalOrigin[] sValues = { Column, Margin, Page };
            private readonly string mName;
            private readonly int mValue;
            private HorizontalOrigin(string aName, int aValue) { mName = aName; mValue = aValue; }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public override string ToString() { return mName; }
            /// <summary>The instance for a stored value, or null when none has it.</summary>
            public static HorizontalOrigin findByValue(int aValue)
            {
                foreach (HorizontalOrigin item in sValues)
                    if (item.mValue == aValue) return item;
                return null;
            }
        }

        /// <summary>Values of VerticalOrigin.</summary>
        public sealed class VerticalOrigin
        {
            public static readonly VerticalOrigin Margin = new VerticalOrigin("Margin", 0);
            public static readonly VerticalOrigin Page = new VerticalOrigin("Page", 1);
            public static readonly VerticalOrigin Paragraph = new VerticalOrigin("Paragraph", 2);
            private static readonly VerticalOrigin[] sValues = { Margin, Page, Paragraph };
            private readonly string mName;
            private readonly int mValue;
            private VerticalOrigin(string aName, int aValue) { mName = aName; mValue = aValue; }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public override string ToString() { return mName; }
            /// <summary>The instance for a stored value, or null when none has it.</summary>
            public static VerticalOrigin findByValue(int aValue)
            {
                foreach (VerticalOrigin item in sValues)
                    if (item.mValue == aValue) return item;
                return null;
            }
        }

        private readonly AbsolutePositioningModel mModel;
        internal AbsolutePositioning(AbsolutePositioningModel aModel)
        {
            mModel = aModel;
        }
    }
}
