// Fields of EmbeddedFontList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class EmbeddedFontList
	{
		/// <summary>
		/// Each embedded font is a FontFaces entry, which can be copied with FontFaces.Clone.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.FontFaces> embeddedFont;
	}
}
