// Fields of TimeNodeSounds.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TimeNodeSounds
	{
		/// <summary>
		/// startSound is a TimeNodeSound, but endSound is an UnknownElement.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TimeNodeSound startSound;
		internal enum SoundEventKind { StartSound, EndSound }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.UnknownElement endSound;
		/// <summary>
		/// soundKind holds StartSound (value 0) until it is assigned.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TimeNodeSounds.SoundEventKind soundKind;
	}
}
