// Fields of Extents.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Extents
	{
		/// <summary>
		/// A long defaults to 0, so cx and cy alone cannot tell an unset size from zero;
		/// cxSpecified and cySpecified record whether each was given.
		/// </summary>
		internal long cx;
		internal bool cxSpecified;
		internal long cy;
		internal bool cySpecified;
	}
}
