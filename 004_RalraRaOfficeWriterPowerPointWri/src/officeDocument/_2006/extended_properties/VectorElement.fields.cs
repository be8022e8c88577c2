// Field half of VectorElement, written from the uses in CT_VectorLpwstr.g.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.extended_properties
{
	partial class VectorElement
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VectorValue vector;
	}
}
