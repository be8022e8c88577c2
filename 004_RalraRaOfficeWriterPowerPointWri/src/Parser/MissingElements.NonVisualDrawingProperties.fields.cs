// Field half of NonVisualDrawingProperties, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class NonVisualDrawingProperties
	{
		internal NonVisualDrawingProperties DeepCopy() { return (NonVisualDrawingProperties)CloneElement(); }
		internal NonVisualDrawingProperties CopyDrawingProperties() { return (NonVisualDrawingProperties)CloneElement(); }
		internal NonVisualDrawingProperties CreateCopy() { return (NonVisualDrawingProperties)CloneElement(); }
	}
}
