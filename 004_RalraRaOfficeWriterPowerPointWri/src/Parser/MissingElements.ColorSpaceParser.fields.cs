// Field half of ColorSpaceParser, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorSpaceParser
	{
		internal ColorSpaceParser ᜆ() { return (ColorSpaceParser)CloneElement(); }
	}
}
