// Fields of CubicBezierToElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class CubicBezierToElement
	{
		/// <summary>
		/// Points is null, not an empty list, until a list is assigned.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Point> Points;
	}
}
