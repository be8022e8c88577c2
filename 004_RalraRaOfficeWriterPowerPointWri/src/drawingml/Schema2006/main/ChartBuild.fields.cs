// Fields of ChartBuild.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ChartBuild
	{
		/// <summary>
		/// Both indexes are ints, so without hasSeriesIdx and hasCategoryIdx an unset index reads
		/// the same as index 0.
		/// </summary>
		internal int seriesIdx;
		internal bool hasSeriesIdx;
		internal int categoryIdx;
		internal bool hasCategoryIdx;
		internal string bldStep;
		internal bool hasBldStep;
	}
}
