// Fields of Offset.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Offset
	{
		internal string bhe;
		internal bool bhf;
		internal string bhg;
		internal bool bhh;
	}
}
