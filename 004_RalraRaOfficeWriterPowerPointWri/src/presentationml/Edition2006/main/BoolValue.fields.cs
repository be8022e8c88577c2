// Field half of BoolValue, written from the uses in BoolValue.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class BoolValue
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter Value;
		internal bool HasValue;
	}
}
