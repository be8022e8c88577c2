// Fields of ColorChoice7.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorChoice7
	{
		/// <summary>
		/// radius is a long, so it cannot be null. Only hasRadius tells unset apart from a radius
		/// of 0.
		/// </summary>
		internal long radius;
		internal bool hasRadius;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor srgbColor;
		/// <summary>
		/// kind defaults to Hsl, the first member, until it is assigned.
		/// </summary>
		internal enum ColorKind { Hsl, Preset, Scheme, Scrgb, Srgb, Sys }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet sysColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor schemeColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement presetColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor hslColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2 scrgbColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice7.ColorKind kind;
		/// <summary>
		/// CloneGlow returns CloneElement's result cast to ColorChoice7, and it throws if the clone
		/// is another type. EffectContainer.glow holds this class.
		/// </summary>
		internal ColorChoice7 CloneGlow() { return (ColorChoice7)CloneElement(); }
	}
}
