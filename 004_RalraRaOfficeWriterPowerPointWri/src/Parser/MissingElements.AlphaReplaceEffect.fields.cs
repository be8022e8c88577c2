// Field half of AlphaReplaceEffect, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AlphaReplaceEffect
	{
		internal AlphaReplaceEffect Clone() { return (AlphaReplaceEffect)CloneElement(); }
	}
}
