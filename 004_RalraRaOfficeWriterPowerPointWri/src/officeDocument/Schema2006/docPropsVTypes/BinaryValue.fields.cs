// Field half of BinaryValue, written from the uses in officeDocument.2006.docPropsVTypes.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class BinaryValue
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter _Text;
	}
}
