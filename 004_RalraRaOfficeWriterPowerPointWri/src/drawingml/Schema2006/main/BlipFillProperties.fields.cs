// Fields of BlipFillProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BlipFillProperties
	{
		/// <summary>
		/// dpi is unsigned and flagged by hasDpi, because 0 is also its unset default.
		/// </summary>
		internal uint dpi;
		internal bool hasDpi;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter rotWithShape;
		internal bool hasRotWithShape;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TileInfo tile;
		/// <summary>
		/// FillKind's Stretch and Tile match the stretch and tile fields, and fillMode holds a
		/// FillKind value.
		/// </summary>
		internal enum FillKind { Stretch, Tile }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlipFillProperties.FillKind fillMode;
		/// <summary>
		/// blip here is a BlipReference, not the Blip that BlipFill uses.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlipReference blip;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TileRectangle sourceRect;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.FillToRect stretch;
	}
}
