// Field half of LineEnd, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class LineEnd
	{
		internal LineEnd Clone() { return (LineEnd)CloneElement(); }
	}
}
