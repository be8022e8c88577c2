// Field half of UnsignedShortValue, written from the uses in UnsignedShortValue.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class UnsignedShortValue
	{
		internal ushort shortValue;
	}
}
