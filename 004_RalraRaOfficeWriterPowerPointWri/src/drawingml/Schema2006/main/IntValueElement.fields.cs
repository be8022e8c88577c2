// Field half of IntValueElement, written from the uses in main.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class IntValueElement
	{
		internal int val;
		internal bool valSpecified;
	}
}
