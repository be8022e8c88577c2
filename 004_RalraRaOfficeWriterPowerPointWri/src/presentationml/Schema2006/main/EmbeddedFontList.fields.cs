// Field half of EmbeddedFontList, written from the uses in EmbeddedFontList.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class EmbeddedFontList
	{
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.FontFaces> embeddedFont;
	}
}
