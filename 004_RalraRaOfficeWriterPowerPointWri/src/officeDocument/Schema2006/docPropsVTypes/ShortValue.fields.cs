// Fields of ShortValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class ShortValue
	{
		/// <summary>
		/// shortContent holds -32768 to 32767 and starts at 0.
		/// </summary>
		internal short shortContent;
	}
}
