// Fields of ColorChoice6.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorChoice6
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2 scrgbClr;
		/// <summary>
		/// The member order here differs from the other ColorChoice classes. colorKind defaults to
		/// Scrgb, not Hsl. Numeric values shift too: Srgb is 1 here but 4 in ColorChoice. Casting
		/// between these enums by number therefore gives the wrong kind.
		/// </summary>
		internal enum ColorKind { Scrgb, Srgb, Hsl, Sys, Scheme, Preset }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor srgbClr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor hslClr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet sysClr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor schemeClr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement prstClr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6.ColorKind colorKind;
	}
}
