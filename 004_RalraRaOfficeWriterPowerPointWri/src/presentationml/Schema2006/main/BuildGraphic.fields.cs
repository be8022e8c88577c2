// Field half of BuildGraphic, written from the uses in BuildGraphic.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class BuildGraphic
	{
	}
}
