// Field half of ColorTransformSet, written from the uses in ColorTransformSet.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorTransformSet
	{
	}
}
