// Fields of UnsignedLongValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class UnsignedLongValue
	{
		/// <summary>
		/// longValue is a ulong, 0 to 18446744073709551615.
		/// </summary>
		internal ulong longValue;
	}
}
