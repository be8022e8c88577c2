// Field half of ColorScalar, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorScalar
	{
		internal ColorScalar fxu() { return (ColorScalar)CloneElement(); }
		internal ColorScalar Clone() { return (ColorScalar)CloneElement(); }
		internal ColorScalar Copy() { return (ColorScalar)CloneElement(); }
	}
}
