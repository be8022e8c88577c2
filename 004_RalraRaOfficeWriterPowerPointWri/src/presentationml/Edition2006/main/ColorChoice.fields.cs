// Fields of ColorChoice.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class ColorChoice
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.HslColorElement hslColor;
		/// <summary>
		/// ColorChoiceKind has two members. choice starts at Hsl, the zero value, until it is set.
		/// </summary>
		internal enum ColorChoiceKind { Hsl, Rgb }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.RgbColorElement rgbColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ColorChoice.ColorChoiceKind choice;
	}
}
