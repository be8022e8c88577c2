// Field half of ByteValue, written from the uses in ByteValue.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class ByteValue
	{
		internal byte byteContent;
	}
}
