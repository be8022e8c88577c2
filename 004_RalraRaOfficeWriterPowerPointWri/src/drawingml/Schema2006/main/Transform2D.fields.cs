// Fields of Transform2D.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Transform2D
	{
		/// <summary>
		/// Returns CloneElement's result cast to Transform2D; a mismatched type throws
		/// InvalidCastException.
		/// </summary>
		internal Transform2D CopyTransform() { return (Transform2D)CloneElement(); }
	}
}
