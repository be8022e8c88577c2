// Field half of LongValue, written from the uses in LongValue.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class LongValue
	{
		internal long longContent;
	}
}
