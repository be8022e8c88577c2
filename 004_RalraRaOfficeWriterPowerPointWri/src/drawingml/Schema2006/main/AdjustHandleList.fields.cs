// Fields of AdjustHandleList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AdjustHandleList
	{
		/// <summary>
		/// A ChoiceList typed with AdjustHandleXY and ElementBase; polarHandles below uses the same
		/// shape for PolarAdjustHandle.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AdjustHandleXY, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> xyHandles;
		/// <summary>
		/// A plain list of ElementBase that is not tied to either handle type.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> allChoices;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChoiceList<RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PolarAdjustHandle, RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase> polarHandles;
		/// <summary>
		/// Typed as object, so its readers must cast whatever is stored here.
		/// </summary>
		internal object namespaces;
	}
}
