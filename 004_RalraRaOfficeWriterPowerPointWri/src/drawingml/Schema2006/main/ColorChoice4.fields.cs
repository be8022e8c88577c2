// Fields of ColorChoice4.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorChoice4
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2 scRgbColor;
		/// <summary>
		/// The last member is SystemColor, not Sys. colorKind defaults to Hsl, the first member,
		/// until it is assigned.
		/// </summary>
		internal enum ColorKind { Hsl, Preset, Scheme, ScRgb, Srgb, SystemColor }
		/// <summary>
		/// The types match ColorChoice3, not ColorChoice. srgbColor is a ColorTransform, hslColor
		/// an HslColorTransform, systemColor a SystemColor, and presetColor a PresetColor.
		/// EffectContainer.alphaInverse holds this class.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransform srgbColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColorTransform hslColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SystemColor systemColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice4.ColorKind colorKind;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor schemeColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PresetColor presetColor;
	}
}
