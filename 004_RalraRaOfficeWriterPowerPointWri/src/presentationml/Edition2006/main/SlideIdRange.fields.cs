// Fields of SlideIdRange.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class SlideIdRange
	{
		/// <summary>
		/// Start and End are uints, so both bounds range from 0 to 4294967295.
		/// </summary>
		internal uint Start;
		internal bool HasStart;
		internal uint End;
		internal bool HasEnd;
	}
}
