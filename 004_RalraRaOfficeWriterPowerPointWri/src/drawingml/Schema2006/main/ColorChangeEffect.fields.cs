// Fields of ColorChangeEffect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorChangeEffect
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter useA;
		internal bool hasUseA;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2 clrFrom;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2 clrTo;
		/// <summary>
		/// CloneColorChange returns CloneElement's result cast to ColorChangeEffect. It throws
		/// InvalidCastException if the clone is another type. clrFrom and clrTo both hold
		/// ColorChoice2.
		/// </summary>
		internal ColorChangeEffect CloneColorChange() { return (ColorChangeEffect)CloneElement(); }
	}
}
