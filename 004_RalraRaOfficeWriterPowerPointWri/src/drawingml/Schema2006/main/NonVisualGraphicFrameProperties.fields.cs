// Field half of NonVisualGraphicFrameProperties, written from the uses in NonVisualGraphicFrameProperties.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class NonVisualGraphicFrameProperties
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GraphicFrameLocks graphicFrameLocks;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extensionList;
	}
}
