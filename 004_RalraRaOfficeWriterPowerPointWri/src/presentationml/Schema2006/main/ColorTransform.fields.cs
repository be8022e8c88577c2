// Fields of ColorTransform.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ColorTransform
	{
		/// <summary>
		/// colorModel chooses which of rgbColor and hslColor applies. Because Hsl is the enum's
		/// first member, it is colorModel's default value.
		/// </summary>
		internal enum ColorModelKind { Hsl, Rgb }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ColorTransform.ColorModelKind colorModel;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.RgbColorElement rgbColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.HslColorElement hslColor;
	}
}
