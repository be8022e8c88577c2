// Fields of MediaReference.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class MediaReference
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter tq;
		internal bool tr;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter ts;
		internal bool tt;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.PlaceholderShape tu;
		internal enum MediaKind { AudioCd, WavAudioFile, AudioFile, VideoFile, QuickTimeFile }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmbeddedReference tw;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CustomerDataList ua;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ExtensionList ub;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.MediaReference.MediaKind uc;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AudioCdElement tv;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AudioFileElement tx;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.VideoFileElement ty;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.QuickTimeFileElement tz;
	}
}
