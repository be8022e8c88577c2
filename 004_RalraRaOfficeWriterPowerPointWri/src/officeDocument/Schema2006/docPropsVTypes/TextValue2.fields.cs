// Field half of TextValue2, written from the uses in officeDocument.2006.docPropsVTypes.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class TextValue2
	{
		internal string _Text;
	}
}
