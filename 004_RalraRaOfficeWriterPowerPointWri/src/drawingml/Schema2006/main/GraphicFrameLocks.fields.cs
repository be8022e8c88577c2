// Fields of GraphicFrameLocks.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GraphicFrameLocks
	{
		/// <summary>
		/// Returns CloneElement's result cast to GraphicFrameLocks; a result of another type makes
		/// the cast throw.
		/// </summary>
		internal GraphicFrameLocks Clone() { return (GraphicFrameLocks)CloneElement(); }
	}
}
