// Fields of ColorTransformsElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorTransformsElement
	{
	}
}
