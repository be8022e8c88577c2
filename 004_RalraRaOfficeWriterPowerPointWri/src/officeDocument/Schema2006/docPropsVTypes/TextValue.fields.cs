// Fields of TextValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class TextValue
	{
		/// <summary>
		/// textContent is a string that starts null.
		/// </summary>
		internal string textContent;
	}
}
