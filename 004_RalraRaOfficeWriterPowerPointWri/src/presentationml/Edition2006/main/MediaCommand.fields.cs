// Fields of MediaCommand.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class MediaCommand
	{
		/// <summary>
		/// volume is kept as a string, not a number, so any numeric check must parse it first.
		/// </summary>
		internal string volume;
		internal bool hasVolume;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter muted;
		/// <summary>
		/// The flag for muted is named hasMute, not hasMuted.
		/// </summary>
		internal bool hasMute;
		/// <summary>
		/// slideNumber is a uint, so it covers 0 to 4294967295 and cannot be negative.
		/// </summary>
		internal uint slideNumber;
		internal bool hasSlideNumber;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter showWhenStopped;
		internal bool hasShowWhenStopped;
		/// <summary>
		/// commonTiming and target are object references and stay null until assigned.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonTimeNode commonTiming;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimingTarget target;
	}
}
