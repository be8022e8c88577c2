// Fields of ColorChoice8.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorChoice8
	{
		/// <summary>
		/// Pos is a string paired with HasPos. The flag starts false and is kept separately from
		/// Pos.
		/// </summary>
		internal string Pos;
		internal bool HasPos;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2 ScrgbValue;
		/// <summary>
		/// Kind defaults to HslClr, the first member. Each member pairs with one Value field below,
		/// and that field is null until assigned.
		/// </summary>
		internal enum ColorKind { HslClr, PrstClr, SchemeClr, ScrgbClr, SrgbClr, SysClr }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor SrgbValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor HslValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet SysValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor SchemeValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement PrstValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice8.ColorKind Kind;
		/// <summary>
		/// CopyElement returns CloneElement's result cast to ColorChoice8. If the clone is not a
		/// ColorChoice8, the cast throws InvalidCastException.
		/// </summary>
		internal ColorChoice8 CopyElement() { return (ColorChoice8)CloneElement(); }
	}
}
