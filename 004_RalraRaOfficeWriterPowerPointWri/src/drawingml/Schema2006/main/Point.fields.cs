// Fields of Point.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Point
	{
		/// <summary>
		/// Coordinates are kept as text, each with its own has-flag, so these fields never convert
		/// a value to a number.
		/// </summary>
		internal string xText;
		internal bool hasXText;
		internal string yText;
		internal bool hasYText;
		/// <summary>
		/// DeepCopy, Copy, Clone and CloneTyped share one body; the name used makes no difference.
		/// </summary>
		internal Point DeepCopy() { return (Point)CloneElement(); }
		internal Point Copy() { return (Point)CloneElement(); }
		internal Point Clone() { return (Point)CloneElement(); }
		internal Point CloneTyped() { return (Point)CloneElement(); }
	}
}
