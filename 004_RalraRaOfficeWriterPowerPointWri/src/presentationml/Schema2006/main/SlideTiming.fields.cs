// Field half of SlideTiming, written from the uses in SlideTiming.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SlideTiming
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildOptions extensionList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.ChildListNode timeNodeList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ScRgbColor buildList;
		internal SlideTiming CloneTiming() { return (SlideTiming)CloneElement(); }
	}
}
