// Fields of Matrix2D.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Matrix2D
	{
		/// <summary>
		/// The scale and translate values are text while the two skews are ints. Each of the six
		/// has a Specified flag, since an int default of 0 cannot mark absence.
		/// </summary>
		internal string scaleXText;
		internal bool scaleXSpecified;
		internal string scaleYText;
		internal bool scaleYSpecified;
		internal int skewXValue;
		internal bool skewXSpecified;
		internal int skewYValue;
		internal bool skewYSpecified;
		internal string translateXText;
		internal bool translateXSpecified;
		internal string translateYText;
		internal bool translateYSpecified;
		/// <summary>
		/// Returns CloneElement's result cast to Matrix2D.
		/// </summary>
		internal Matrix2D CreateCopy() { return (Matrix2D)CloneElement(); }
	}
}
