// Fields of NonVisualProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class NonVisualProperties
	{
		/// <summary>
		/// Picture properties, a MediaReference and drawing properties; PictureShape holds this
		/// type as nonVisualProps. The middle part uses the same MediaReference type as the other
		/// non-visual groups.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualPictureProps pictureProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.MediaReference applicationProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProperties drawingProperties;
	}
}
