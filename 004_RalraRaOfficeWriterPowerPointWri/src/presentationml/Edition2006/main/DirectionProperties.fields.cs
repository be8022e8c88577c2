// Fields of DirectionProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class DirectionProperties
	{
	}
}
