// Fields of FillProperties2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class FillProperties2
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NoFill noFill;
		/// <summary>
		/// fillKind defaults to BlipFill, the first member, until it is assigned.
		/// </summary>
		internal enum FillKind { BlipFill, GradientFill, GroupFill, NoFill, PatternFill, SolidFill }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice3 solidFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GradientFillProperties gradientFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlipFillProperties blipFill;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PatternFill patternFill;
		/// <summary>
		/// fillKind selects among noFill, solidFill, gradientFill, blipFill, patternFill and
		/// groupFill. groupFill and noFill share the NoFill type, so only this selector tells them
		/// apart.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.FillProperties2.FillKind fillKind;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NoFill groupFill;
		/// <summary>
		/// An explicit interface implementation, reachable only through an IFillProperties
		/// reference; it returns CloneElement's result cast to IFillProperties.
		/// </summary>
		IFillProperties IFillProperties.Duplicate() { return (IFillProperties)CloneElement(); }
	}
}
