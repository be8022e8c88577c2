// Fields of ColorChoice2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorChoice2
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor SrgbChoice;
		/// <summary>
		/// Kind defaults to Hsl, the first member. Each of the six members has a matching Choice
		/// field, and each field stays null until assigned.
		/// </summary>
		internal enum ColorKind { Hsl, Preset, Scheme, Scrgb, Srgb, Sys }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor HslChoice;
		/// <summary>
		/// SysChoice is a ColorTransformSet and PresetChoice is a ColorTransformsElement, the same
		/// type pairing that ColorChoice uses.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet SysChoice;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor SchemeChoice;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement PresetChoice;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2 ScrgbChoice;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2.ColorKind Kind;
	}
}
