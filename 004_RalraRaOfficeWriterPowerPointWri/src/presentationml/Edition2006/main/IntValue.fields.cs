// Field half of IntValue, written from the uses in IntValue.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class IntValue
	{
		internal int Value;
		internal bool HasValue;
	}
}
