// Field half of PresetTextWarpElement, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class PresetTextWarpElement
	{
		internal PresetTextWarpElement Copy() { return (PresetTextWarpElement)CloneElement(); }
	}
}
