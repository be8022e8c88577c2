// Fields of ColorChoice3.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorChoice3
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2 scRgbColor;
		/// <summary>
		/// The members carry a Color suffix. kind defaults to HslColor, the first member, whatever
		/// the color fields hold.
		/// </summary>
		internal enum ColorKind { HslColor, PresetColor, SchemeColor, ScRgbColor, SRgbColor, SysColor }
		/// <summary>
		/// Unlike ColorChoice and ColorChoice2, this class uses different types. sRgbColor is a
		/// ColorTransform, hslColor an HslColorTransform, sysColor a SystemColor, and presetColor a
		/// PresetColor. Only scRgbColor and schemeColor share types with those classes.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransform sRgbColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColorTransform hslColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SystemColor sysColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice3.ColorKind kind;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor schemeColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PresetColor presetColor;
	}
}
