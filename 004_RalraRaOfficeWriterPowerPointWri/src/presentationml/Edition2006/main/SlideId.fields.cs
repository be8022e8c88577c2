// Field half of SlideId, written from the uses in SlideId.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class SlideId
	{
		internal SlideId DeepClone() { return (SlideId)CloneElement(); }
	}
}
