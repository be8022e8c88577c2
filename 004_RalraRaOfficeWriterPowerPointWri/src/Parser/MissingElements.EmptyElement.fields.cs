// Field half of EmptyElement, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes
{
	partial class EmptyElement
	{
		internal EmptyElement CreateCopy() { return (EmptyElement)CloneElement(); }
	}
}
