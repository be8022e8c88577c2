// Fields of ConnectorShape.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ConnectorShape
	{
		/// <summary>
		/// The connector shape's children, one field each and without presence flags;
		/// nonVisualProperties uses the ConnectorNonVisualProperties type.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ConnectorNonVisualProperties nonVisualProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties shapeProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeStyle style;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildOptions extensionList;
	}
}
