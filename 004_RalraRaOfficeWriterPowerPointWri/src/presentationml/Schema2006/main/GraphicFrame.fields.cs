// Fields of GraphicFrame.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class GraphicFrame
	{
		/// <summary>
		/// Non-visual properties, 2D transform, the graphic itself and the extension list, one
		/// field each; ShapeTree builds this type for each graphicFrame child.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.NonVisualGraphicFrame nvGraphicFramePr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Transform2D xfrm;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GraphicElement2 graphic;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildOptions extLst;
	}
}
