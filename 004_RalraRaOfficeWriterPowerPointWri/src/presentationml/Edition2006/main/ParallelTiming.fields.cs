// Field half of ParallelTiming, written from the uses in autogen.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class ParallelTiming
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonTimeNode commonTimeNode;
	}
}
