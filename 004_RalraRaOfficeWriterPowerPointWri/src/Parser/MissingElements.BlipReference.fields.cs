// Field half of BlipReference, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BlipReference
	{
		internal BlipReference Duplicate() { return (BlipReference)CloneElement(); }
	}
}
