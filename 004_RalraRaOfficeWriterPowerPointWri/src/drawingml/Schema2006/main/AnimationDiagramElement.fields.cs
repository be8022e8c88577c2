// Fields of AnimationDiagramElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AnimationDiagramElement
	{
		/// <summary>
		/// Each string field here is followed by a bool flag named with a Has prefix.
		/// </summary>
		internal string BuildId;
		internal bool HasBuildId;
		internal string BuildStep;
		internal bool HasBuildStep;
	}
}
