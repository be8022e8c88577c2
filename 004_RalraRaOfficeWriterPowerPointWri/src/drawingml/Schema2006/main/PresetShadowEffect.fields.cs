// Fields of PresetShadowEffect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class PresetShadowEffect
	{
		internal string preset;
		internal bool presetSpecified;
		/// <summary>
		/// distance is a long and direction an int; both default to 0, so their Specified flags are
		/// what tell a missing value from a stored 0.
		/// </summary>
		internal long distance;
		internal bool distanceSpecified;
		internal int direction;
		internal bool directionSpecified;
		/// <summary>
		/// One color slot for each ColorKind member: scrgb, srgb, hsl, sys, scheme and preset.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2 scrgbColor;
		/// <summary>
		/// Chooses which color slot applies; Hsl is the first member, so colorKind stays Hsl until
		/// assigned.
		/// </summary>
		internal ColorKind colorKind;
		internal enum ColorKind { Hsl, Prst, Scheme, Scrgb, Srgb, Sys }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor srgbColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor hslColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet sysColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor schemeColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement presetColor;
		/// <summary>
		/// Clone and Copy have the same body and return the same kind of copy.
		/// </summary>
		internal PresetShadowEffect Clone() { return (PresetShadowEffect)CloneElement(); }
		internal PresetShadowEffect Copy() { return (PresetShadowEffect)CloneElement(); }
	}
}
