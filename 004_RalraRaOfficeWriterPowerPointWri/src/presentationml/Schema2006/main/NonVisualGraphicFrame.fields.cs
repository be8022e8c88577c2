// Fields of NonVisualGraphicFrame.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class NonVisualGraphicFrame
	{
		/// <summary>
		/// Frame-specific properties, a MediaReference in nvPr and the common drawing properties in
		/// cNvPr; GraphicFrame holds this type as nvGraphicFramePr.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualGraphicFrameProperties cNvGraphicFramePr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.MediaReference nvPr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProperties cNvPr;
	}
}
