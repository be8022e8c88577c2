// Fields of ColorMapOverride.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorMapOverride
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.MasterColorMap MasterMapping;
		/// <summary>
		/// MappingType defaults to masterClrMapping, the first member. A new instance reports the
		/// master mapping even while MasterMapping is null. OverrideMapping holds a ColorScheme.
		/// </summary>
		internal enum EnumClrMapType { masterClrMapping, overrideClrMapping }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorScheme OverrideMapping;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorMapOverride.EnumClrMapType MappingType;
		/// <summary>
		/// This returns CloneElement's result cast to ColorMapOverride, and the cast throws if the
		/// clone is another type.
		/// </summary>
		internal ColorMapOverride CloneColorMapOverride() { return (ColorMapOverride)CloneElement(); }
	}
}
