// Field half of NonVisualShapeLocks, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class NonVisualShapeLocks
	{
		internal NonVisualShapeLocks CopyShapeLocks() { return (NonVisualShapeLocks)CloneElement(); }
	}
}
