// Field half of VectorValue, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class VectorValue
	{
		internal VectorValue Clone() { return (VectorValue)CloneElement(); }
		internal VectorValue CopyValue() { return (VectorValue)CloneElement(); }
	}
}
