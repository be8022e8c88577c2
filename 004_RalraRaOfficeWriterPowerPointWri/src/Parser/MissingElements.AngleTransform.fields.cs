// Field half of AngleTransform, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AngleTransform
	{
		internal AngleTransform fxx() { return (AngleTransform)CloneElement(); }
		internal AngleTransform Clone() { return (AngleTransform)CloneElement(); }
		internal AngleTransform Copy() { return (AngleTransform)CloneElement(); }
	}
}
