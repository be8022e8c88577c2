// Fields of NonVisualShapeProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class NonVisualShapeProperties
	{
		/// <summary>
		/// The presentation part is a MediaReference; ShapeElement holds this type as nvSpPr. These
		/// fields use capitalized names, unlike those of its siblings.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.MediaReference PresentationProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProperties DrawingProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualShapeProps ShapeLocks;
	}
}
