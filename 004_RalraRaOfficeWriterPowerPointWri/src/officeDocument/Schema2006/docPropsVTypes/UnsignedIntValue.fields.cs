// Field half of UnsignedIntValue, written from the uses in UnsignedIntValue.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class UnsignedIntValue
	{
		internal uint intValue;
	}
}
