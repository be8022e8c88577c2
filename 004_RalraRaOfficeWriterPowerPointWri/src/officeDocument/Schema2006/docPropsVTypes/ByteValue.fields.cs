// Fields of ByteValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class ByteValue
	{
		/// <summary>
		/// byteContent holds 0 to 255 and starts at 0.
		/// </summary>
		internal byte byteContent;
	}
}
