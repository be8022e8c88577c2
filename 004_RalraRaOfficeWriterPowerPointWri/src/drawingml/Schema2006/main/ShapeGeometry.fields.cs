// Fields of ShapeGeometry.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ShapeGeometry
	{
		/// <summary>
		/// width and height are long with has-flags; presetShape is a string flagged the same way.
		/// </summary>
		internal long width;
		internal bool hasWidth;
		internal long height;
		internal bool hasHeight;
		internal string presetShape;
		internal bool hasPresetShape;
	}
}
