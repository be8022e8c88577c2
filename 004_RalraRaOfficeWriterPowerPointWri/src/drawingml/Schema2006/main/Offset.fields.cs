// Fields of Offset.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Offset
	{
		/// <summary>
		/// x and y are stored as text, not numbers, each with its own flag.
		/// </summary>
		internal string x;
		internal bool xSpecified;
		internal string y;
		internal bool ySpecified;
	}
}
