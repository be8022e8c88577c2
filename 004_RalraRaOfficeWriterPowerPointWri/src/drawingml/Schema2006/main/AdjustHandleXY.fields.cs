// Fields of AdjustHandleXY.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AdjustHandleXY
	{
		/// <summary>
		/// Each guide and range string has its own Set flag, and the flag, not the string, records
		/// whether the value is present.
		/// </summary>
		internal string gdRefX;
		internal bool gdRefXSet;
		internal string minX;
		internal bool minXSet;
		internal string maxX;
		internal bool maxXSet;
		internal string gdRefY;
		internal bool gdRefYSet;
		internal string minY;
		internal bool minYSet;
		internal string maxY;
		internal bool maxYSet;
		/// <summary>
		/// position has no Set flag, unlike the strings above it.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Point position;
	}
}
