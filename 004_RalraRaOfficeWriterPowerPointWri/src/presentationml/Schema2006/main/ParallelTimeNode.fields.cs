// Field half of ParallelTimeNode, written from the uses in RalraRa.OfficeWriter.PowerPointWriter.Parser.Schema2006.main.ParallelTimeNode.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ParallelTimeNode
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CommonTimeNode ahd;
	}
}
