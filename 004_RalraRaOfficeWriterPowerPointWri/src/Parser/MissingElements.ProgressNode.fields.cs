// Field half of ProgressNode, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ProgressNode
	{
		internal ProgressNode DeepCopy() { return (ProgressNode)CloneElement(); }
		internal ProgressNode CloneProgress() { return (ProgressNode)CloneElement(); }
	}
}
