// Field half of UnsignedLongValue, written from the uses in UnsignedLongValue.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class UnsignedLongValue
	{
		internal ulong longValue;
	}
}
