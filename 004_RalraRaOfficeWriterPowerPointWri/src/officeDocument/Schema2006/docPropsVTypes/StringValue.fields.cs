// Fields of StringValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class StringValue
	{
		/// <summary>
		/// _Text holds the string content and starts null.
		/// </summary>
		internal string _Text;
	}
}
