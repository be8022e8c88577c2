// Field half of AngleOffsetTransform, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AngleOffsetTransform
	{
		internal AngleOffsetTransform fut() { return (AngleOffsetTransform)CloneElement(); }
		internal AngleOffsetTransform Clone() { return (AngleOffsetTransform)CloneElement(); }
		internal AngleOffsetTransform Copy() { return (AngleOffsetTransform)CloneElement(); }
	}
}
