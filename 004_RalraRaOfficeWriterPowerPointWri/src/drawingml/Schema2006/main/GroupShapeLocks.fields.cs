// Fields of GroupShapeLocks.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GroupShapeLocks
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter cyb;
		internal bool cyc;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter cyd;
		internal bool cye;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter cyf;
		internal bool cyg;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter ᜃ;
		internal bool cyh;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter ᜄ;
		internal bool cyi;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter ᜅ;
		internal bool cyj;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter ᜆ;
		internal bool cyk;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 cyl;
	}
}
