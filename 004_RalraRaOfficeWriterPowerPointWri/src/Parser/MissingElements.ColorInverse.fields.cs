// Field half of ColorInverse, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorInverse
	{
		internal ColorInverse fxv() { return (ColorInverse)CloneElement(); }
		internal ColorInverse Clone() { return (ColorInverse)CloneElement(); }
		internal ColorInverse Copy() { return (ColorInverse)CloneElement(); }
	}
}
