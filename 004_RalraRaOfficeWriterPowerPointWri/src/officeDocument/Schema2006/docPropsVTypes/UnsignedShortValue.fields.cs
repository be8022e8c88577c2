// Fields of UnsignedShortValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class UnsignedShortValue
	{
		/// <summary>
		/// shortValue is a ushort, holding 0 to 65535.
		/// </summary>
		internal ushort shortValue;
	}
}
