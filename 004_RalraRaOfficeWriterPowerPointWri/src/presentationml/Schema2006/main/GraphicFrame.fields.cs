// Fields of GraphicFrame.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class GraphicFrame
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.NonVisualGraphicFrame yz;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Transform2D za;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GraphicElement2 zb;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildOptions zc;
	}
}
