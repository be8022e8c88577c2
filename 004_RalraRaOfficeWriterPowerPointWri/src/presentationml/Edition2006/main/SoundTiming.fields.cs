// Fields of SoundTiming.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class SoundTiming
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AudioNode startSound;
		/// <summary>
		/// SoundEventKind lists EndSound before StartSound, so EndSound is 0 even though startSound
		/// is declared first.
		/// </summary>
		internal enum SoundEventKind { EndSound, StartSound }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SkippedElement endSound;
		/// <summary>
		/// Unassigned, soundKind reads as EndSound. startSound is an AudioNode and endSound is a
		/// SkippedElement.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SoundTiming.SoundEventKind soundKind;
	}
}
