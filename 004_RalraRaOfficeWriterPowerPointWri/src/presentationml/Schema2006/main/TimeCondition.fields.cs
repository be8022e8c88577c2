// Fields of TimeCondition.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TimeCondition
	{
		/// <summary>
		/// triggerEvent and delay are strings, and each has a Specified flag.
		/// </summary>
		internal string triggerEvent;
		internal bool triggerEventSpecified;
		internal string delay;
		internal bool delaySpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TargetElement targetElement;
		internal enum ConditionChildKind { Return, Target, TimeNode }
		/// <summary>
		/// timeNode is typed IterateCount, and returnElement is typed TimeNodeRestart.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.IterateCount timeNode;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TimeNodeRestart returnElement;
		/// <summary>
		/// childKind holds Return (value 0) until it is assigned.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TimeCondition.ConditionChildKind childKind;
		/// <summary>
		/// Returns CloneElement() cast to TimeCondition; a result of another type throws
		/// InvalidCastException.
		/// </summary>
		internal TimeCondition CopyNode() { return (TimeCondition)CloneElement(); }
	}
}
