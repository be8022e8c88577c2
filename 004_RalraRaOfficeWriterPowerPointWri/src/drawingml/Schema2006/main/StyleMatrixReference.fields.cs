// Fields of StyleMatrixReference.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class StyleMatrixReference
	{
		/// <summary>
		/// index is unsigned, so it ranges from 0 to 4294967295; it starts at 0, with hasIndex
		/// false.
		/// </summary>
		internal uint index;
		internal bool hasIndex;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2 scrgbColor;
		/// <summary>
		/// kind names one of six color forms; it defaults to Hsl, the first enum member with value
		/// 0, so a reference whose kind was never set reads as Hsl.
		/// </summary>
		internal ColorKind kind;
		internal enum ColorKind { Hsl, Preset, Scheme, Scrgb, Srgb, Sys }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor srgbColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor hslColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet sysColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor schemeColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement presetColor;
	}
}
