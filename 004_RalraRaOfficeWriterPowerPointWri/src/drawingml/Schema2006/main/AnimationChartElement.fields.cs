// Fields of AnimationChartElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AnimationChartElement
	{
		/// <summary>
		/// An unset int also reads as 0, so the Has flags are what tell an index of 0 from no
		/// index.
		/// </summary>
		internal int SeriesIndex;
		internal bool HasSeriesIndex;
		internal int CategoryIndex;
		internal bool HasCategoryIndex;
		internal string BuildStep;
		internal bool HasBuildStep;
	}
}
