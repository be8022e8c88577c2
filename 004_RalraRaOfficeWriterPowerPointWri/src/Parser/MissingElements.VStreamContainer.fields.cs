// Field half of VStreamContainer, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes
{
	partial class VStreamContainer
	{
		internal VStreamContainer CreateCopy() { return (VStreamContainer)CloneElement(); }
	}
}
