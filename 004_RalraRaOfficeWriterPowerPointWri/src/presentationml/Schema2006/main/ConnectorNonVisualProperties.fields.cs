// Fields of ConnectorNonVisualProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ConnectorNonVisualProperties
	{
		/// <summary>
		/// Three separate parts: connector properties, a MediaReference for application properties,
		/// and the common drawing properties. None of them has a presence flag.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualConnectorProperties connectorProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.MediaReference applicationProperties;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProperties commonProperties;
	}
}
