// Field half of GraphicFrameLocks, written from the uses in GraphicFrameLocks.2.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GraphicFrameLocks
	{
		internal GraphicFrameLocks Clone() { return (GraphicFrameLocks)CloneElement(); }
	}
}
