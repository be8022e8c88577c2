// Fields of TextDirection.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TextDirection
	{
		internal string Direction;
		/// <summary>
		/// IsDirectionSet is the flag paired with Direction, named unlike the Specified pairs.
		/// </summary>
		internal bool IsDirectionSet;
	}
}
