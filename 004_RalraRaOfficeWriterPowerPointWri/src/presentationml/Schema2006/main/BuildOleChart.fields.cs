// Fields of BuildOleChart.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class BuildOleChart
	{
	}
}
