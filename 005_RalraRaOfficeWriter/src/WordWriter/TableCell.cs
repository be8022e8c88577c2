/*
 * Defines the public cell element and named constants for cell sides, width units and vertical
 * alignment, the last two carrying the number stored in the file.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>A cell of a table.</summary>
    public class TableCell : Element
    {
        /// <summary>Values of Location.</summary>
        public sealed class Location : NamedConstant
        {
            public static readonly Location Top = new Location("Top");
            public static readonly Location Bottom = new Location("Bottom");
            public static readonly Location Left = new Location("Left");
            public static readonly Location Right = new Location("Right");
            /// <summary>
            /// Every Location gets value 0, so they differ only by name and have no lookup by
            /// value.
            /// </summary>
            private Location(string aName) : base(aName, 0) { }
        }

        /// <summary>Values of WidthUnits.</summary>
        public sealed class WidthUnits : NamedConstant
        {
            public static readonly WidthUnits None = new WidthUnits("None", 0);
            public static readonly WidthUnits Auto = new WidthUnits("Auto", 1);
            public static readonly WidthUnits Percentage = new WidthUnits("Percentage", 2);
            public static readonly WidthUnits Twips = new WidthUnits("Twips", 3);
            /// <summary>
            /// Listed in value order for find; value 3 is Twips, the unit
            /// TableRow.setPreferredColumnWidth stores and TableSprmCompressor uses for padding
            /// when none is given.
            /// </summary>
            private static readonly WidthUnits[] sValues = { None, Auto, Percentage, Twips };
            private WidthUnits(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static WidthUnits findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>Values of VerticalAlignment.</summary>
        public sealed class VerticalAlignment : NamedConstant
        {
            public static readonly VerticalAlignment Top = new VerticalAlignment("Top", 0);
            public static readonly VerticalAlignment Center = new VerticalAlignment("Center", 1);
            public static readonly VerticalAlignment Bottom = new VerticalAlignment("Bottom", 2);
            /// <summary>
            /// These follow the 0 top, 1 center, 2 bottom numbering of
            /// TableCellDescriptor.VertAlign.
            /// </summary>
            private static readonly VerticalAlignment[] sValues = { Top, Center, Bottom };
            private VerticalAlignment(string aName, int aValue) : base(aName, aValue) { }
            /// <summary>The value stored in the file.</summary>
            public int Value { get { return mValue; } }
            public static VerticalAlignment findByValue(int aValue) { return find(sValues, aValue); }
        }

        /// <summary>
        /// Internal, so cells are made only within the library, from a TableCellModel.
        /// </summary>
        internal TableCell(TableCellModel aModel) : base(aModel)
        {
        }
    }
}
