// Fields of AudioFile.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class AudioFile
	{
		/// <summary>
		/// Link and ContentType each have a Has flag, so an empty value stays distinct from a
		/// missing one.
		/// </summary>
		internal string Link;
		internal bool HasLink;
		internal string ContentType;
		internal bool HasContentType;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 Extensions;
	}
}
