// Fields of ColorChoice5.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorChoice5
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2 scrgbColor;
		/// <summary>
		/// selectedChoice defaults to Hsl, the first member. Each of the six members pairs with one
		/// field, and every field is null until assigned.
		/// </summary>
		internal enum ColorKind { Hsl, Preset, Scheme, Scrgb, Srgb, Sys }
		/// <summary>
		/// The field types match ColorChoice. scrgbColor is an SrgbColor2, srgbColor an SrgbColor,
		/// sysColor a ColorTransformSet, and presetColor a ColorTransformsElement.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor srgbColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor hslColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet sysColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor schemeColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement presetColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice5.ColorKind selectedChoice;
	}
}
