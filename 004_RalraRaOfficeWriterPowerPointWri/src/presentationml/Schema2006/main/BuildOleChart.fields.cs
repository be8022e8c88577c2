// Field half of BuildOleChart, written from the uses in BuildOleChart.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class BuildOleChart
	{
	}
}
