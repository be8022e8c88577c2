// Fields of BinaryValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class BinaryValue
	{
		/// <summary>
		/// Internal, so any code in the same assembly can read or replace it directly.
		/// </summary>
		internal string _Text;
	}
}
