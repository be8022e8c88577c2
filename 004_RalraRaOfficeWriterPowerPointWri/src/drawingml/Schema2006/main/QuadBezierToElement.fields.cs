// Fields of QuadBezierToElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class QuadBezierToElement
	{
		/// <summary>
		/// Points kept in list order; as a reference field it is null until assigned.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Point> Points;
	}
}
