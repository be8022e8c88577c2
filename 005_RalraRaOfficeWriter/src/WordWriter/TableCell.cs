namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A cell of a table.</summary>
    public class TableCell : Element
    {
        /// <summary>Values of Location.</summary>
        public sealed class Location
        {
            public static readonly Location Top = new Location("Top");
            public static readonly Location Bottom = new Location("Bottom");
            public static readonly Location Left = new Location("Left");
            public static readonly Location Right = new Location("Right");
            private readonly string mName;
            private Location(string aName) { mName = aName; }
            public override string ToString() { return mName; }
        }

        /// <summary>Values of WidthUnits.</summary>
        public sealed class WidthUnits
        {
            public static readonly WidthUnits None = new WidthUnits("None", 0);
            public static readonly WidthUnits Auto = new WidthUnits("Auto", 1);
            public static readonly WidthUnits Percentage = new WidthUnits("Percentage", 2);
            public static readonly WidthUnits Twips = new WidthUnits("Twips", 3);
            private static readonly WidthUnits[] sValues = { None, Auto, Percentage, Twips };
            private readonly string mName;
            private readonly int mValue;
            private WidthUnits(string aName, int aValue) { mName = aName; mValue = aValue; }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public override string ToString() { return mName; }
            /// <summary>The instance for a stored value, or null when none has it.</summary>
            public static WidthUnits findByValue(int aValue)
            {
                foreach (WidthUnits item in sValues)
                    if (item.mValue == aValue) return item;
                return null;
            }
        }

        /// <summary>Values of VerticalAlignment.</summary>
        public sealed class VerticalAlignment
        {
            public static readonly VerticalAlignment Top = new VerticalAlignment("Top", 0);
            public static readonly VerticalAlignment Center = new VerticalAlignment("Center", 1);
            public static readonly VerticalAlignment Bottom = new VerticalAlignment("Bottom", 2);
            private static readonly VerticalAlignment[] sValues = { Top, Center, Bottom };
            private readonly string mName;
            private readonly int mValue;
            private VerticalAlignment(string aName, int aValue) { mName = aName; mValue = aValue; }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public override string ToString() { return mName; }
            /// <summary>The instance for a stored value, or null when none has it.</summary>
            public static VerticalAlignment findByValue(int aValue)
            {
                foreach (VerticalAlignment item in sValues)
                    if (item.mValue == aValue) return item;
                return null;
            }
        }

        internal TableCell(TableCellModel aModel) : base(aModel)
        {
        }
    }
}
