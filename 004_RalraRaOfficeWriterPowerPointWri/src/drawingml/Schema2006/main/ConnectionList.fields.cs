// Field half of ConnectionList, written from the uses in ConnectionList.2.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ConnectionList
	{
		internal ConnectionList DeepCopy() { return (ConnectionList)CloneElement(); }
	}
}
