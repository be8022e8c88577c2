// Field half of SequenceTimeNode, written from the uses in RalraRa.OfficeWriter.PowerPointWriter.Parser.Schema2006.main.SequenceTimeNode.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SequenceTimeNode
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CommonTimeNode ahn;
	}
}
