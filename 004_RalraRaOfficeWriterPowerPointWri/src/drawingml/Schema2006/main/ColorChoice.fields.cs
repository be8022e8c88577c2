// Fields of ColorChoice.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorChoice
	{
		/// <summary>
		/// Field types do not follow the names one to one. scRgbColor is an SrgbColor2, sRgbColor
		/// is an SrgbColor, sysColor is a ColorTransformSet, and presetColor is a
		/// ColorTransformsElement.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2 scRgbColor;
		/// <summary>
		/// The enum has six kinds, one for each color field here. colorKind defaults to Hsl, the
		/// first member, so a fresh instance reports Hsl even while hslColor is null.
		/// </summary>
		internal enum ColorKind { Hsl, Preset, Scheme, ScRgb, SRgb, Sys }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor sRgbColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor hslColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet sysColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor schemeColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement presetColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice.ColorKind colorKind;
	}
}
