// Fields of EmptyGraphicFrameLocks.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class EmptyGraphicFrameLocks
	{
		/// <summary>
		/// ColorTransform.Gray holds this type. This explicit member returns the clone cast to
		/// ColorTransformChoice, and the cast throws on mismatch.
		/// </summary>
		ColorTransformChoice ColorTransformChoice.CreateBaseElement() { return (ColorTransformChoice)CloneElement(); }
	}
}
