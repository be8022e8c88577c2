// Fields of ShadowEffect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ShadowEffect
	{
		/// <summary>
		/// blurRadius and distance are long and direction is int; each has a has-flag, because all
		/// three would read 0 when absent.
		/// </summary>
		internal long blurRadius;
		internal bool hasBlurRadius;
		internal long distance;
		internal bool hasDistance;
		internal int direction;
		internal bool hasDirection;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2 scrgbColor;
		/// <summary>
		/// Members run Hsl, Preset, Scheme, ScRgb, SRgb, Sys; Hsl, as the first member, is
		/// colorKind's value until assigned.
		/// </summary>
		internal enum ColorKind { Hsl, Preset, Scheme, ScRgb, SRgb, Sys }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransform srgbColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColorTransform hslColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SystemColor sysColor;
		/// <summary>
		/// Picks one of the six color fields; the fields it does not pick can still hold
		/// references.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShadowEffect.ColorKind colorKind;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor schemeColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PresetColor presetColor;
	}
}
