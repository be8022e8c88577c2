// Field half of BlipFill2, written from the uses in BlipFill2.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BlipFill2
	{
		IBlipFill IBlipFill.Duplicate() { return (IBlipFill)CloneElement(); }
	}
}
