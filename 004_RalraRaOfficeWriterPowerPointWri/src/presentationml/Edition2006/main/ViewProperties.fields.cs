// Field half of ViewProperties, written from the uses in ViewProperties.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class ViewProperties
	{
	}
}
