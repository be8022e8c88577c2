// Field half of HslColor, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class HslColor
	{
		internal HslColor CloneHsl() { return (HslColor)CloneElement(); }
	}
}
