// Fields of SequenceTimeNode.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SequenceTimeNode
	{
		/// <summary>
		/// Its only field is the shared CommonTimeNode, as in ParallelTimeNode.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CommonTimeNode commonTimeNode;
	}
}
