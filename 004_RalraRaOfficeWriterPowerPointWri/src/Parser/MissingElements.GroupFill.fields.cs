// Field half of GroupFill, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GroupFill
	{
		internal GroupFill fvk() { return (GroupFill)CloneElement(); }
		internal GroupFill DeepCopy() { return (GroupFill)CloneElement(); }
		internal GroupFill CloneGroupFill() { return (GroupFill)CloneElement(); }
	}
}
