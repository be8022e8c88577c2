// Fields of TabStopList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class TabStopList
	{
		/// <summary>
		/// tabStops starts null and holds PositionAlignElement entries in list order.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PositionAlignElement> tabStops;
		/// <summary>
		/// Returns CloneElement's result cast to TabStopList.
		/// </summary>
		internal TabStopList Clone() { return (TabStopList)CloneElement(); }
	}
}
