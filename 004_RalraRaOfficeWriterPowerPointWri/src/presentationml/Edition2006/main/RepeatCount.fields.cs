// Fields of RepeatCount.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class RepeatCount
	{
		/// <summary>
		/// value is a uint, so it cannot hold a negative count.
		/// </summary>
		internal uint value;
		internal bool valueSpecified;
	}
}
