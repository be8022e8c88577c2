// Field half of LuminanceEffect, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class LuminanceEffect
	{
		internal LuminanceEffect CloneLuminance() { return (LuminanceEffect)CloneElement(); }
		internal LuminanceEffect Clone() { return (LuminanceEffect)CloneElement(); }
	}
}
