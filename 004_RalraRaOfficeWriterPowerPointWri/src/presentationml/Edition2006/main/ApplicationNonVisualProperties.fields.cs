// Fields of ApplicationNonVisualProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class ApplicationNonVisualProperties
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter isPhoto;
		/// <summary>
		/// isPhoto and userDrawn each pair a BooleanConverter with a Specified flag.
		/// </summary>
		internal bool isPhotoSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter userDrawn;
		internal bool userDrawnSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.PlaceholderShape placeholder;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AudioFile audioFile;
		/// <summary>
		/// MediaKind has five members, and mediaKind is typed by it. A new instance starts at
		/// AudioCd, the zero value, until it is assigned.
		/// </summary>
		internal enum MediaKind { AudioCd, AudioFile, QuickTimeFile, VideoFile, WavAudioFile }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.QuickTimeFileShape quickTimeFile;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AudioCdRange audioCd;
		/// <summary>
		/// wavAudioFile is an EmbedReference, the same type as AudioNode.sound.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmbedReference wavAudioFile;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ApplicationNonVisualProperties.MediaKind mediaKind;
		/// <summary>
		/// customDataList comes from the Schema2006 namespace, while extensionList comes from
		/// Edition2006.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CustomerDataList customDataList;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ExtensionList extensionList;
		/// <summary>
		/// videoFile matches the VideoFile member of MediaKind, although it is declared after
		/// mediaKind.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.VideoFile videoFile;
	}
}
