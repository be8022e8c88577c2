// Fields of ParallelTimeNode.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ParallelTimeNode
	{
		/// <summary>
		/// Its only field is the shared CommonTimeNode, as in SequenceTimeNode.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CommonTimeNode commonTimeNode;
	}
}
