// Field half of OptionalIntElement, written from the uses in main.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class OptionalIntElement
	{
		internal int val;
		internal bool valSpecified;
	}
}
