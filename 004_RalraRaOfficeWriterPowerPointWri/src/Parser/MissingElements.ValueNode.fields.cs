// Field half of ValueNode, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ValueNode
	{
		internal ValueNode CloneValue() { return (ValueNode)CloneElement(); }
	}
}
