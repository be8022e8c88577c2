// Fields of ShapeStyle.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ShapeStyle
	{
		/// <summary>
		/// DeepCopy, CopyStyle and Duplicate each return CloneElement's result cast to ShapeStyle,
		/// so the three behave the same; the cast throws InvalidCastException if CloneElement
		/// yields an object of another type.
		/// </summary>
		internal ShapeStyle DeepCopy() { return (ShapeStyle)CloneElement(); }
		internal ShapeStyle CopyStyle() { return (ShapeStyle)CloneElement(); }
		internal ShapeStyle Duplicate() { return (ShapeStyle)CloneElement(); }
		/// <summary>
		/// FontReference is typed ColorElement, unlike the line, fill and effect references below,
		/// which share StyleMatrixReference.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorElement FontReference;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StyleMatrixReference LineReference;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StyleMatrixReference FillReference;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.StyleMatrixReference EffectReference;
	}
}
