// Fields of GraphicFrameNonVisual.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GraphicFrameNonVisual
	{
		/// <summary>
		/// Both children stay null until assigned. extLst reuses ExtensionList2, so its entries are
		/// ExtensionEntry items.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GraphicFrameLocks graphicFrameLocks;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extLst;
	}
}
