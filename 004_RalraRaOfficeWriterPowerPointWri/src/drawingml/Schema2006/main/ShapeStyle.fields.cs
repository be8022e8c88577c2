// Field half of ShapeStyle, written from the uses in ShapeStyle.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ShapeStyle
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice4 LineReference;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice4 FillReference;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice4 EffectReference;
		internal ShapeStyle DeepCopy() { return (ShapeStyle)CloneElement(); }
		internal ShapeStyle CopyStyle() { return (ShapeStyle)CloneElement(); }
		internal ShapeStyle Duplicate() { return (ShapeStyle)CloneElement(); }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorElement FontReference;
	}
}
