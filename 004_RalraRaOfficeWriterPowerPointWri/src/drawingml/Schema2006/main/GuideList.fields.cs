// Fields of GuideList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GuideList
	{
		/// <summary>
		/// An ordered list of ShapeGuide items; it stays null until assigned.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeGuide> guides;
	}
}
