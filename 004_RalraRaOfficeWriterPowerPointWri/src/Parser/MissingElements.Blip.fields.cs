// Field half of Blip, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Blip
	{
		internal Blip Copy() { return (Blip)CloneElement(); }
		internal Blip CloneBlip() { return (Blip)CloneElement(); }
	}
}
