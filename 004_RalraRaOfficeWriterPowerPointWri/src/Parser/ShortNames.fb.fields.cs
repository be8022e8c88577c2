// Field half of fb, written from the uses in ShortNames.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class fb
	{
		internal fb fvc() { return (fb)CloneElement(); }
	}
}
