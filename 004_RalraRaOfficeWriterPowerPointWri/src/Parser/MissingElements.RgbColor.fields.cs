// Field half of RgbColor, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class RgbColor
	{
		internal RgbColor CloneRgb() { return (RgbColor)CloneElement(); }
	}
}
