// Field half of ScRgbColor, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ScRgbColor
	{
		internal ScRgbColor CloneScRgbColor() { return (ScRgbColor)CloneElement(); }
	}
}
