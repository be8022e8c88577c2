// Field half of NonVisualDrawingProps, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class NonVisualDrawingProps
	{
		internal NonVisualDrawingProps CloneDrawingProps() { return (NonVisualDrawingProps)CloneElement(); }
		internal NonVisualDrawingProps fts() { return (NonVisualDrawingProps)CloneElement(); }
		internal NonVisualDrawingProps Clone() { return (NonVisualDrawingProps)CloneElement(); }
		internal NonVisualDrawingProps DeepCopy() { return (NonVisualDrawingProps)CloneElement(); }
	}
}
