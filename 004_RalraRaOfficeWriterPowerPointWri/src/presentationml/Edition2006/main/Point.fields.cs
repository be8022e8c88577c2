// Fields of Point.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class Point
	{
		/// <summary>
		/// X and Y are strings, not numbers, and each has its own Has flag.
		/// </summary>
		internal string X;
		internal bool HasX;
		internal string Y;
		internal bool HasY;
	}
}
