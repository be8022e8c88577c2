// Field half of PresetShapeExtent, written from the uses in PresetShapeExtent.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class PresetShapeExtent
	{
	}
}
