// Field half of ValueElement3, written from the uses in ValueElement3.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ValueElement3
	{
		internal string deh;
		internal bool dei;
	}
}
