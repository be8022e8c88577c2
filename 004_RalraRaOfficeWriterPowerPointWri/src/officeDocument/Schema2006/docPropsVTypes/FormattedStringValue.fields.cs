// Fields of FormattedStringValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class FormattedStringValue
	{
		/// <summary>
		/// format sits beside _formatset, which starts false; _Text holds the string content.
		/// </summary>
		internal string format;
		internal bool _formatset;
		internal string _Text;
	}
}
