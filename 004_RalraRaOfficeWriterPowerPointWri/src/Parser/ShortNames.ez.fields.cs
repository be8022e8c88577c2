// Field half of ez, written from the uses in ShortNames.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ez
	{
		internal ez fva() { return (ez)CloneElement(); }
	}
}
