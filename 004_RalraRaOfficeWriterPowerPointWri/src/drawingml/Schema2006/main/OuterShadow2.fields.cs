// Fields of OuterShadow2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class OuterShadow2
	{
		/// <summary>
		/// blurRadius and distance are longs and direction an int, each with a Specified flag,
		/// since their zero defaults cannot mark absence.
		/// </summary>
		internal long blurRadius;
		internal bool blurRadiusSpecified;
		internal long distance;
		internal bool distanceSpecified;
		internal int direction;
		internal bool directionSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor2 scrgbColor;
		/// <summary>
		/// colorKind defaults to HslColor, the first member, until it is assigned.
		/// </summary>
		internal enum ColorKind { HslColor, PresetColor, SchemeColor, ScrgbColor, SrgbColor, SysColor }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SrgbColor srgbColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColor hslColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformSet sysColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.SchemeColor schemeColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorTransformsElement presetColor;
		/// <summary>
		/// colorKind matches the six color fields by name. By type, scrgbColor is SrgbColor2,
		/// sysColor is ColorTransformSet and presetColor is ColorTransformsElement, so read each
		/// field by its declared type.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.OuterShadow2.ColorKind colorKind;
	}
}
