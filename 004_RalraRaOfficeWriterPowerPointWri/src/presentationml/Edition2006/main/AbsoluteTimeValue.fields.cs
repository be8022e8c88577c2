// Field half of AbsoluteTimeValue, written from the uses in AbsoluteTimeValue.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class AbsoluteTimeValue
	{
		internal string ass;
		internal bool ast;
	}
}
