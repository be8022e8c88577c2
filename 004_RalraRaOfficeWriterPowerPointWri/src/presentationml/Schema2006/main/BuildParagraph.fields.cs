// Fields of BuildParagraph.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class BuildParagraph
	{
	}
}
