// Field half of TintEffect, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class TintEffect
	{
		internal TintEffect CloneTint() { return (TintEffect)CloneElement(); }
		internal TintEffect Clone() { return (TintEffect)CloneElement(); }
	}
}
