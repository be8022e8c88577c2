// Fields of FontReference.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class FontReference
	{
		/// <summary>
		/// idx is kept as text, and idxSpecified records whether it was supplied.
		/// </summary>
		internal string idx;
		internal bool idxSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2 scrgbClr;
		/// <summary>
		/// itemChoice defaults to Hsl, the first member, until it is assigned.
		/// </summary>
		internal enum ChoiceType { Hsl, Preset, Scheme, ScRgb, SRgb, Sys }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransform srgbClr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColorTransform hslClr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SystemColor sysClr;
		/// <summary>
		/// The six ChoiceType members line up by name with the six color fields. Their types differ
		/// from their names in places: scrgbClr is SrgbColor2, srgbClr is ColorTransform and hslClr
		/// is HslColorTransform.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.FontReference.ChoiceType itemChoice;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor schemeClr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PresetColor prstClr;
	}
}
