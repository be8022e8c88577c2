// Fields of Shape3DProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Shape3DProperties
	{
		/// <summary>
		/// Same scalar layout as Shape3D with Set-suffixed flags: a string zCoordinate and two
		/// longs, each with its own flag.
		/// </summary>
		internal string zCoordinate;
		internal bool zCoordinateSet;
		internal long extrusionHeight;
		internal bool extrusionHeightSet;
		internal long contourWidth;
		internal bool contourWidthSet;
		internal string presetMaterial;
		internal bool presetMaterialSet;
		/// <summary>
		/// Unlike Shape3D, both bevels are ShapeGeometry, which carries width, height and
		/// presetShape, each with a has-flag.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeGeometry bevelTop;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeGeometry bevelBottom;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2 extrusionColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice2 contourColor;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extensionList;
	}
}
