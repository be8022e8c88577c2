// Fields of DateTimeValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class DateTimeValue
	{
		/// <summary>
		/// _Text holds a System.DateTime value, starting at default(DateTime).
		/// </summary>
		internal System.DateTime _Text;
	}
}
