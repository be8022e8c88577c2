// Fields of BuildGraphic.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class BuildGraphic
	{
	}
}
