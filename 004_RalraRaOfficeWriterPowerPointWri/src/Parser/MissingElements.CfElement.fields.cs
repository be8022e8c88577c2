// Field half of CfElement, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes
{
	partial class CfElement
	{
		internal CfElement CreateCopy() { return (CfElement)CloneElement(); }
	}
}
