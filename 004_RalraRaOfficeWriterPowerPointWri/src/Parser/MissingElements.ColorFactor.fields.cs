// Field half of ColorFactor, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorFactor
	{
		internal ColorFactor fxw() { return (ColorFactor)CloneElement(); }
		internal ColorFactor Clone() { return (ColorFactor)CloneElement(); }
		internal ColorFactor Copy() { return (ColorFactor)CloneElement(); }
	}
}
