// Field half of SlideIdEntry, written from the uses in SlideIdEntry.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SlideIdEntry
	{
		internal SlideIdEntry DeepClone() { return (SlideIdEntry)CloneElement(); }
	}
}
