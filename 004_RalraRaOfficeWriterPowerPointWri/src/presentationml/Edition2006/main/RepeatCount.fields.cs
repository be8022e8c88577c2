// Field half of RepeatCount, written from the uses in RepeatCount.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class RepeatCount
	{
		internal uint value;
		internal bool valueSpecified;
	}
}
