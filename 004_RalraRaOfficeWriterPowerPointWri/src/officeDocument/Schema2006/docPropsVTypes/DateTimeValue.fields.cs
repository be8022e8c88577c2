// Field half of DateTimeValue, written from the uses in officeDocument.2006.docPropsVTypes.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class DateTimeValue
	{
		internal System.DateTime _Text;
	}
}
