// Field half of GraphicObject, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GraphicObject
	{
		internal GraphicObject CloneGraphicObject() { return (GraphicObject)CloneElement(); }
	}
}
