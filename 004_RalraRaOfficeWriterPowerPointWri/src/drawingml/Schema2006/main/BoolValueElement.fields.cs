// Field half of BoolValueElement, written from the uses in BoolValueElement.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BoolValueElement
	{
		internal bool hasValue;
		internal string parsedValue;
	}
}
