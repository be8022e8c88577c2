// Field half of IntValue, written from the uses in IntValue.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class IntValue
	{
		internal int intContent;
	}
}
