// Fields of TimeAnimationValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class TimeAnimationValue
	{
		/// <summary>
		/// type is a string with typeSpecified.
		/// </summary>
		internal string type;
		internal bool typeSpecified;
		
		/// <summary>
		/// backwardsSpecified sits apart from backwards, which is declared further down.
		/// </summary>
		internal bool backwardsSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AbsoluteTimeValue tmAbs;
		internal enum TimeKind { Absolute, Percent }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.PercentTimeValue tmPct;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter backwards;
		/// <summary>
		/// Unassigned, timeKind reads as Absolute, the enum's 0 value. tmAbs holds an
		/// AbsoluteTimeValue, and tmPct holds a PercentTimeValue whose val is a string.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimeAnimationValue.TimeKind timeKind;

	}
}
