namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Formats the cells of a table made by importData; written by the caller.</summary>
    public abstract class AutoFormatter
    {
        /// <summary>Where a cell lies in the table.</summary>
        public sealed class Edge : NamedConstant
        {
            public static readonly Edge TopLeft = new Edge("TopLeft");
            public static readonly Edge Top = new Edge("Top");
            public static readonly Edge TopRight = new Edge("TopRight");
            public static readonly Edge Left = new Edge("Left");
            public static readonly Edge None = new Edge("None");
            public static readonly Edge Right = new Edge("Right");
            public static readonly Edge BottomLeft = new Edge("BottomLeft");
            public static readonly Edge Bottom = new Edge("Bottom");
            public static readonly Edge BottomRight = new Edge("BottomRight");
            private Edge(string aName) : base(aName, 0) { }
        }
        /// <summary>Called once for each cell.</summary>
        public abstract void FormatCell(TableCell aCell, int aRow, int aColumn, Edge aEdge);
    }
}
