// Fields of ShapeLocks3.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ShapeLocks3
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter dey;
		internal bool dez;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter dfa;
		internal bool dfb;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter dfc;
		internal bool dfd;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter ᜃ;
		internal bool dfe;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter ᜄ;
		internal bool dff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter ᜅ;
		internal bool dfg;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter ᜆ;
		internal bool dfh;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter ᜇ;
		internal bool dfi;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter ᜈ;
		internal bool dfj;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter ᜉ;
		internal bool dfk;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter ᜊ;
		internal bool dfl;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 dfm;
		internal ShapeLocks3 Duplicate() { return (ShapeLocks3)CloneElement(); }
	}
}
