// Field half of VectorContainer, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes
{
	partial class VectorContainer
	{
		internal VectorContainer CreateCopy() { return (VectorContainer)CloneElement(); }
	}
}
