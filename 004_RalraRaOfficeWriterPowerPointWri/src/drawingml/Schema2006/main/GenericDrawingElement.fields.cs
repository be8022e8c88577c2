// Field half of GenericDrawingElement, written from the uses in _src_1.impl.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GenericDrawingElement
	{
		ColorTransformItem ColorTransformItem.Clone() { return (ColorTransformItem)CloneElement(); }
	}
}
