// Fields of RotatedPosition.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class RotatedPosition
	{
		/// <summary>
		/// Angle is text with its own flag; Position reuses Point, whose coordinates are strings
		/// too.
		/// </summary>
		internal string Angle;
		internal bool AngleSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Point Position;
	}
}
