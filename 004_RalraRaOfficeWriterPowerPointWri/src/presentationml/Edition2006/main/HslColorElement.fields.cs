// Fields of HslColorElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class HslColorElement
	{
		/// <summary>
		/// Hue is an int while Saturation and Luminance are strings. An unassigned Hue reads as 0,
		/// the same as an explicit 0, so only HasHue can tell them apart.
		/// </summary>
		internal int Hue;
		internal bool HasHue;
		internal string Saturation;
		internal bool HasSaturation;
		internal string Luminance;
		internal bool HasLuminance;
	}
}
