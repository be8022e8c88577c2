// Field half of TileRectangle, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class TileRectangle
	{
		internal TileRectangle Clone() { return (TileRectangle)CloneElement(); }
		internal TileRectangle Duplicate() { return (TileRectangle)CloneElement(); }
	}
}
