// Fields of AnimationDiagramBuildProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AnimationDiagramBuildProperties
	{
		internal string BuildMode;
		internal bool HasBuildMode;
		/// <summary>
		/// Revision is an OnOffConverter rather than a bool, and HasRevision tracks its presence
		/// separately.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter Revision;
		internal bool HasRevision;
	}
}
