// Field half of BuildParagraph, written from the uses in BuildParagraph.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class BuildParagraph
	{
	}
}
