// Fields of TimeCondition.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class TimeCondition
	{
		/// <summary>
		/// triggerEvent and delay are strings, so delay is not held as a number here.
		/// </summary>
		internal string triggerEvent;
		internal bool triggerEventSpecified;
		internal string delay;
		internal bool delaySpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.RestartSetting returnElement;
		/// <summary>
		/// ChildKind has three members, with fields named targetElement and timeNode. timeNode is
		/// typed RepeatCount, and returnElement is typed RestartSetting.
		/// </summary>
		internal enum ChildKind { TargetElement, TimeNode, RuntimeNode }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimingTarget targetElement;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.RepeatCount timeNode;
		/// <summary>
		/// Unassigned, childKind reads as TargetElement, the enum's 0 value.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimeCondition.ChildKind childKind;
		/// <summary>
		/// DeepCopy casts CloneElement's result to TimeCondition; a null result stays null.
		/// </summary>
		internal TimeCondition DeepCopy() { return (TimeCondition)CloneElement(); }
	}
}
