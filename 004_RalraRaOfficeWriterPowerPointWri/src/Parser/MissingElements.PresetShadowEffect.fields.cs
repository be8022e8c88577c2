// Field half of PresetShadowEffect, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class PresetShadowEffect
	{
		internal PresetShadowEffect Clone() { return (PresetShadowEffect)CloneElement(); }
		internal PresetShadowEffect Copy() { return (PresetShadowEffect)CloneElement(); }
	}
}
