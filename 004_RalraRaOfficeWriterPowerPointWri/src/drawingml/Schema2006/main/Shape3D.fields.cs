// Fields of Shape3D.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Shape3D
	{
		/// <summary>
		/// zDepth is a string, while extrusionHeight and contourWidth are long; for the longs only
		/// the has-flag tells absent from 0.
		/// </summary>
		internal string zDepth;
		internal bool hasZDepth;
		internal long extrusionHeight;
		internal bool hasExtrusionHeight;
		internal long contourWidth;
		internal bool hasContourWidth;
		internal string presetMaterial;
		internal bool hasPresetMaterial;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PresetShapeExtent topBevel;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.PresetShapeExtent bottomBevel;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extensionList;
		/// <summary>
		/// extrusionColor and contourColor use ColorChoice2, the same type PatternFill uses for its
		/// two colors.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2 extrusionColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2 contourColor;
	}
}
