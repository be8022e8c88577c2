// Field half of Connection, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Connection
	{
		internal Connection DeepCopy() { return (Connection)CloneElement(); }
	}
}
