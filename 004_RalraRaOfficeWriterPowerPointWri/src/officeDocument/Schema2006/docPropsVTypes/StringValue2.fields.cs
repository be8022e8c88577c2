// Fields of StringValue2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class StringValue2
	{
		/// <summary>
		/// stringContent holds the string and starts null.
		/// </summary>
		internal string stringContent;
	}
}
