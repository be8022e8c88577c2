// Fields of NonVisualConnectorProps.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class NonVisualConnectorProps
	{
		/// <summary>
		/// Mixes drawingml types (cNvCxnSpPr, cNvPr) with the presentationml nvPr. The same
		/// three-slot layout recurs in the other non-visual properties types.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ConnectionProperties cNvCxnSpPr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ApplicationNonVisualProperties nvPr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProps cNvPr;
	}
}
