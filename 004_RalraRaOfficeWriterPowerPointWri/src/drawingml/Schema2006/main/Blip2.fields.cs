// Field half of Blip2, written from the uses in Blip2.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Blip2
	{
	}
}
