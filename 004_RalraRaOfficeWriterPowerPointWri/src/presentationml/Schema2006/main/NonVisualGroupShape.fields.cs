// Fields of NonVisualGroupShape.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class NonVisualGroupShape
	{
		/// <summary>
		/// Group-specific drawing properties, a MediaReference in nvPr and the common drawing
		/// properties in cNvPr, laid out as in NonVisualGraphicFrame.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualGroupDrawingProps cNvGrpSpPr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.MediaReference nvPr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProperties cNvPr;
	}
}
