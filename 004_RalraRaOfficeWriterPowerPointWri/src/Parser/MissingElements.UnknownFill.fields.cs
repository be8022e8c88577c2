// Field half of UnknownFill, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class UnknownFill
	{
		internal UnknownFill Clone() { return (UnknownFill)CloneElement(); }
	}
}
