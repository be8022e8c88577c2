// Fields of MediaReference.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class MediaReference
	{
		/// <summary>
		/// isPhoto and userDrawn are on/off pairs, each with its own Specified flag.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter isPhoto;
		internal bool isPhotoSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter userDrawn;
		internal bool userDrawnSpecified;
		/// <summary>
		/// ph is a placeholder shape; custDataLst and extLst use the shared list types.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.PlaceholderShape ph;
		/// <summary>
		/// mediaKind selects which of audioCd, wavAudioFile, audioFile, videoFile and quickTimeFile
		/// is in use, one field per member. Until set, it is AudioCd, the enum's first member.
		/// </summary>
		internal enum MediaKind { AudioCd, WavAudioFile, AudioFile, VideoFile, QuickTimeFile }
		/// <summary>
		/// wavAudioFile is an EmbeddedReference, rather than an element type of its own like the
		/// other four media fields.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmbeddedReference wavAudioFile;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CustomerDataList custDataLst;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ExtensionList extLst;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.MediaReference.MediaKind mediaKind;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AudioCdElement audioCd;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AudioFileElement audioFile;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.VideoFileElement videoFile;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.QuickTimeFileElement quickTimeFile;
	}
}
