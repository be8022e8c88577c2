// Field half of ColorEffect, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorEffect
	{
		internal ColorEffect fxy() { return (ColorEffect)CloneElement(); }
		internal ColorEffect Clone() { return (ColorEffect)CloneElement(); }
		internal ColorEffect Copy() { return (ColorEffect)CloneElement(); }
	}
}
