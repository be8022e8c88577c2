// Field half of ShapeTree, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ShapeTree
	{
		internal ShapeTree CloneShapeTree() { return (ShapeTree)CloneElement(); }
	}
}
