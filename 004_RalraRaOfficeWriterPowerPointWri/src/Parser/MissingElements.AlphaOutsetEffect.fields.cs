// Field half of AlphaOutsetEffect, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AlphaOutsetEffect
	{
		internal AlphaOutsetEffect Clone() { return (AlphaOutsetEffect)CloneElement(); }
	}
}
