// Field half of DoubleValue2, written from the uses in DoubleValue2.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class DoubleValue2
	{
		internal double doubleContent;
	}
}
