// Fields of NonVisualGraphicFrameProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class NonVisualGraphicFrameProperties
	{
		/// <summary>
		/// Same three-slot layout as NonVisualConnectorProps with longer names: a drawingml
		/// GraphicFrameNonVisual, a presentationml ApplicationNonVisualProperties and a drawingml
		/// NonVisualDrawingProps.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GraphicFrameNonVisual graphicFrameProps;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ApplicationNonVisualProperties nonVisualProps;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProps nonVisualDrawingProps;
	}
}
