// Field half of ColorReplaceEffect, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ColorReplaceEffect
	{
		internal ColorReplaceEffect Clone() { return (ColorReplaceEffect)CloneElement(); }
	}
}
