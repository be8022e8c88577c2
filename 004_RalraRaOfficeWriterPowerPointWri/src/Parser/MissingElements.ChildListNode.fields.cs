// Field half of ChildListNode, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser
{
	partial class ChildListNode
	{
		internal ChildListNode Clone() { return (ChildListNode)CloneElement(); }
		internal ChildListNode DeepCopy() { return (ChildListNode)CloneElement(); }
		internal ChildListNode CloneChildListNode() { return (ChildListNode)CloneElement(); }
	}
}
