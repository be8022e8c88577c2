// Fields of SequenceTiming.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class SequenceTiming
	{
		/// <summary>
		/// Same single CommonTimeNode field as ParallelTiming, under the same name.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonTimeNode commonTimeNode;
	}
}
