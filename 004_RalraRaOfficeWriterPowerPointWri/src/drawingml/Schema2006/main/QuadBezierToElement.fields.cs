// Field half of QuadBezierToElement, written from the uses in QuadBezierToElement.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class QuadBezierToElement
	{
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Point> Points;
	}
}
