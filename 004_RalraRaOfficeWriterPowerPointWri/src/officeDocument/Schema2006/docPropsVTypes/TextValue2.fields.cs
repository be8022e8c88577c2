// Fields of TextValue2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class TextValue2
	{
		/// <summary>
		/// _Text is a string field starting null.
		/// </summary>
		internal string _Text;
	}
}
