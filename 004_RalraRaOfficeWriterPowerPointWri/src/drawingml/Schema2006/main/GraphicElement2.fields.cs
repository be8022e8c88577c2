// Fields of GraphicElement2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GraphicElement2
	{
		/// <summary>
		/// Returns CloneElement's result cast to GraphicElement2; a result of another type makes
		/// the cast throw.
		/// </summary>
		internal GraphicElement2 CloneTyped() { return (GraphicElement2)CloneElement(); }
	}
}
