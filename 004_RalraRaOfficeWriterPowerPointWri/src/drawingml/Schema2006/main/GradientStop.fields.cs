// Fields of GradientStop.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GradientStop
	{
		/// <summary>
		/// The stop position is stored as text in Position2, with PositionSet recording whether it
		/// was given.
		/// </summary>
		internal string Position2;
		internal bool PositionSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2 ScrgbValue;
		/// <summary>
		/// Kind defaults to Hsl, the first member, until it is assigned.
		/// </summary>
		internal enum ColorKind { Hsl, Preset, Scheme, Scrgb, Srgb, Sys }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransform SrgbValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColorTransform HslValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SystemColor SysValue;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PresetColor PresetValue;
		/// <summary>
		/// Kind matches the six value fields by name. ScrgbValue is typed SrgbColor2 and SrgbValue
		/// is typed ColorTransform, so read each field by its declared type.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GradientStop.ColorKind Kind;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor SchemeValue;
	}
}
