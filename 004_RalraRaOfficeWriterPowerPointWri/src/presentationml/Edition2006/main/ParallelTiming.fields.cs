// Fields of ParallelTiming.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class ParallelTiming
	{
		/// <summary>
		/// Carries only a CommonTimeNode, the same single field that SequenceTiming has.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonTimeNode commonTimeNode;
	}
}
