// Fields of TileInfo.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class TileInfo
	{
		internal string offsetX;
		internal bool hasOffsetX;
		internal string offsetY;
		internal bool hasOffsetY;
		internal string scaleX;
		internal bool hasScaleX;
		internal string scaleY;
		internal bool hasScaleY;
		/// <summary>
		/// The offset and scale pairs keep value and flag together, but the flip and alignment
		/// strings are declared below CloneState, away from hasFlip and hasAlignment.
		/// </summary>
		internal bool hasFlip;
		internal bool hasAlignment;
		internal TileInfo CloneState() { return (TileInfo)CloneElement(); }
		internal string flip;
		internal string alignment;
	}
}
