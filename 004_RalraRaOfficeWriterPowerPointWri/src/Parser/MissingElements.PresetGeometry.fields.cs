// Field half of PresetGeometry, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class PresetGeometry
	{
		internal PresetGeometry DeepCopy() { return (PresetGeometry)CloneElement(); }
	}
}
