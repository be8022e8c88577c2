namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Formats the cells of a table made by importData; written by the caller.</summary>
    public abstract class AutoFormatter
    {
        /// <summary>Where a cell lies in the table.</summary>
        public sealed class Edge
        {
            public static readonly Edge TopLeft = new Edge("TopLeft", 0);
            public static readonly Edge Top = new Edge("Top", 1);
            public static readonly Edge TopRight = new Edge("TopRight", 2);
            public static readonly Edge Left = new Edge("Left", 3);
            public static readonly Edge None = new Edge("None", 4);
            public static readonly Edge Right = new Edge("Right", 5);
            public static readonly Edge BottomLeft = new Edge("BottomLeft", 6);
            public static readonly Edge Bottom = new Edge("Bottom", 7);
            public static readonly Edge BottomRight = new Edge("BottomRight", 8);
            private readonly string mName;
            private readonly int mValue;
            private Edge(string aName, int aValue) { mName = aName; mValue = aValue; }
            public override string ToString() { return mName; }
        }
        /// <summary>Called once for each cell.</summary>
        public abstract void FormatCell(TableCell aCell, int aRow, int aColumn, Edge aEdge);
    }
}
