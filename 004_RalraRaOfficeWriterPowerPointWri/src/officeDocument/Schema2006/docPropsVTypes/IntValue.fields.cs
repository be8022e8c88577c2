// Fields of IntValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class IntValue
	{
		/// <summary>
		/// intContent is a 32-bit signed int, -2147483648 to 2147483647.
		/// </summary>
		internal int intContent;
	}
}
