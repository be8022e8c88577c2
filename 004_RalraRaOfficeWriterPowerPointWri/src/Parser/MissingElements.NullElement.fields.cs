// Field half of NullElement, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.docPropsVTypes
{
	partial class NullElement
	{
		internal NullElement CreateCopy() { return (NullElement)CloneElement(); }
	}
}
