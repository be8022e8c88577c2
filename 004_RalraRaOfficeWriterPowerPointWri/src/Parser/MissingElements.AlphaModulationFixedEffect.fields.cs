// Field half of AlphaModulationFixedEffect, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AlphaModulationFixedEffect
	{
		internal AlphaModulationFixedEffect Clone() { return (AlphaModulationFixedEffect)CloneElement(); }
	}
}
