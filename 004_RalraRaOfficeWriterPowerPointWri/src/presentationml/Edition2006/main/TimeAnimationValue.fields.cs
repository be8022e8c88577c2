// Fields of TimeAnimationValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class TimeAnimationValue
	{
		internal string ash;
		internal bool asi;
		
		internal bool ask;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AbsoluteTimeValue asl;
		internal enum TimeKind { Absolute, Percent }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.PercentTimeValue asm;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter asj;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimeAnimationValue.TimeKind asn;

	}
}
