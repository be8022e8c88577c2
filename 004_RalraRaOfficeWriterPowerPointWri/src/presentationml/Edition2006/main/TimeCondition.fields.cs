// Fields of TimeCondition.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class TimeCondition
	{
		internal string arz;
		internal bool asa;
		internal string @asb;
		internal bool asc;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.RestartSetting asf;
		internal enum ChildKind { TargetElement, TimeNode, RuntimeNode }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimingTarget asd;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.RepeatCount @ase;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimeCondition.ChildKind asg;
		internal TimeCondition DeepCopy() { return (TimeCondition)CloneElement(); }
	}
}
