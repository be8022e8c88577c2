// Fields of NonVisualGroupShapeProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class NonVisualGroupShapeProperties
	{
		/// <summary>
		/// Uses the same nonVisualProps and nonVisualDrawingProps names and types as
		/// NonVisualGraphicFrameProperties. Only the first slot differs, holding a drawingml
		/// NonVisualGroupProperties.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualGroupProperties groupShapeProps;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ApplicationNonVisualProperties nonVisualProps;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProps nonVisualDrawingProps;
	}
}
