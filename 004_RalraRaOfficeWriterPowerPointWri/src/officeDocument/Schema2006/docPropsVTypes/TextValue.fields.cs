// Field half of TextValue, written from the uses in TextValue.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class TextValue
	{
		internal string textContent;
	}
}
