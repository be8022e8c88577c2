// Fields of GraphicElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GraphicElement
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AnimationDiagramElement DiagramElement;
		/// <summary>
		/// Kind picks ChartElement or DiagramElement. It defaults to Chart, the first member, until
		/// it is assigned.
		/// </summary>
		internal enum GraphicKind { Chart, Diagram }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AnimationChartElement ChartElement;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GraphicElement.GraphicKind Kind;
	}
}
