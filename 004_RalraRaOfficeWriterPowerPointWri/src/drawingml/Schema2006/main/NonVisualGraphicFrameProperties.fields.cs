// Fields of NonVisualGraphicFrameProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class NonVisualGraphicFrameProperties
	{
		/// <summary>
		/// Same two child types as GraphicFrameNonVisual: GraphicFrameLocks and ExtensionList2.
		/// Both stay null until assigned.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GraphicFrameLocks graphicFrameLocks;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extensionList;
	}
}
