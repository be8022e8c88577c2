// Field half of IntValueElement2, written from the uses in main.2.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class IntValueElement2
	{
		internal int Val;
		internal bool ValSpecified;
	}
}
