// Field half of TextDirection, written from the uses in TextDirection.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TextDirection
	{
		internal string Direction;
		internal bool IsDirectionSet;
	}
}
