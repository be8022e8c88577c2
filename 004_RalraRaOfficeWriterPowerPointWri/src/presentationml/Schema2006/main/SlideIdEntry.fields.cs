// Fields of SlideIdEntry.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SlideIdEntry
	{
		/// <summary>
		/// Returns CloneElement() cast to SlideIdEntry; a result of any other type throws
		/// InvalidCastException.
		/// </summary>
		internal SlideIdEntry DeepClone() { return (SlideIdEntry)CloneElement(); }
	}
}
