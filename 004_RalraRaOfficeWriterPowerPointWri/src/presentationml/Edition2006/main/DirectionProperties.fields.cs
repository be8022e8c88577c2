// Field half of DirectionProperties, written from the uses in DirectionProperties.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class DirectionProperties
	{
	}
}
