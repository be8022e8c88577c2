// Fields of GradientStopList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GradientStopList
	{
		/// <summary>
		/// The stops, held in list order as ColorChoice8 items.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice8> gsLst;
		/// <summary>
		/// Returns CloneElement's result cast to GradientStopList; a result of another type makes
		/// the cast throw.
		/// </summary>
		internal GradientStopList CreateCopy() { return (GradientStopList)CloneElement(); }
	}
}
