// Field half of BlendedFill, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BlendedFill
	{
		internal BlendedFill Clone() { return (BlendedFill)CloneElement(); }
	}
}
