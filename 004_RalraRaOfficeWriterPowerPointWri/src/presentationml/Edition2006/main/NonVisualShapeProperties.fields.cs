// Fields of NonVisualShapeProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class NonVisualShapeProperties
	{
		/// <summary>
		/// Same three kinds of slot as the other non-visual properties types, but every name ends
		/// in Field. cNvSpPrField holds a drawingml NonVisualShapeProps.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualShapeProps cNvSpPrField;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ApplicationNonVisualProperties nvPrField;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProps cNvPrField;
	}
}
