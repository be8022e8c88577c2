// Fields of PlaceholderShape.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class PlaceholderShape
	{
		internal bool ue;
		internal bool ug;
		internal bool ui;
		internal uint uj;
		internal bool ᜃ;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter uk;
		internal bool ᜄ;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildOptions ul;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.PlaceholderTypeValue ud;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.PlaceholderOrientationValue uf;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.GroupFill uh;
	}
}
