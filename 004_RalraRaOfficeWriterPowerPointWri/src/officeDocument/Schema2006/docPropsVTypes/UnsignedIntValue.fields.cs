// Fields of UnsignedIntValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class UnsignedIntValue
	{
		/// <summary>
		/// intValue is unsigned: 0 to 4294967295, starting at 0.
		/// </summary>
		internal uint intValue;
	}
}
