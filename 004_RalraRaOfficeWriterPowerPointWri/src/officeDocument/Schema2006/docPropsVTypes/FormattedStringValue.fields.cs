// Field half of FormattedStringValue, written from the uses in officeDocument.2006.docPropsVTypes.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class FormattedStringValue
	{
		internal string format;
		internal bool _formatset;
		internal string _Text;
	}
}
