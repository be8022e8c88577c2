// Field half of ParagraphProperties, written from the uses in ParagraphProperties.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ParagraphProperties
	{
	}
}
