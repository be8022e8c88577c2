// Fields of OleChartElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class OleChartElement
	{
		/// <summary>
		/// chartType is a string with its own flag, and level is a uint, so it cannot go below 0.
		/// </summary>
		internal string chartType;
		internal bool chartTypeSpecified;
		internal uint level;
		internal bool levelSpecified;
	}
}
