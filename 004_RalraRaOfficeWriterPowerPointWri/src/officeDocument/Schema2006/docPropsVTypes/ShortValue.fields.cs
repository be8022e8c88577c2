// Field half of ShortValue, written from the uses in ShortValue.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class ShortValue
	{
		internal short shortContent;
	}
}
