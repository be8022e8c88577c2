// Fields of TimeNodeSounds.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TimeNodeSounds
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TimeNodeSound aha;
		internal enum SoundEventKind { StartSound, EndSound }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.UnknownElement ahb;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TimeNodeSounds.SoundEventKind ahc;
	}
}
