// Fields of ConnectorShape.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class ConnectorShape
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeStyle style;
		/// <summary>
		/// spPr is ShapeProperties, while GroupShape uses ShapeProperties2 for its own properties.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties spPr;
		/// <summary>
		/// extLst is a ModifiableExtensionList, the same type GraphicFrame and GroupShape use.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ModifiableExtensionList extLst;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.NonVisualConnectorProps nvCxnSpPr;
	}
}
