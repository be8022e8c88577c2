// Fields of QuickTimeFileShape.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class QuickTimeFileShape
	{
		/// <summary>
		/// Typed copy: CloneElement's result cast to QuickTimeFileShape, throwing if the type
		/// differs.
		/// </summary>
		internal QuickTimeFileShape CloneTyped() { return (QuickTimeFileShape)CloneElement(); }
	}
}
