// Field half of ColorTransformsElement, written from the uses in ColorTransformsElement.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorTransformsElement
	{
	}
}
