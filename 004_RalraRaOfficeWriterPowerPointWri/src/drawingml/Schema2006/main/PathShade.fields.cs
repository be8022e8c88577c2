// Fields of PathShade.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class PathShade
	{
		internal string path;
		internal bool pathSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.FillRect fillToRect;
		/// <summary>
		/// Copy through CloneElement, cast to PathShade; pathSpecified travels with path and
		/// fillToRect is a single reference.
		/// </summary>
		internal PathShade CreateCopy() { return (PathShade)CloneElement(); }
	}
}
