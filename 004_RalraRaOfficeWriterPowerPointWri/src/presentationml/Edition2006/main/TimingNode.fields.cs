// Fields of TimingNode.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class TimingNode
	{
		/// <summary>
		/// concurrent is a BooleanConverter, while prevAc and nextAc are strings, and each has a
		/// Specified flag.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter concurrent;
		internal bool concurrentSpecified;
		internal string prevAc;
		internal bool prevAcSpecified;
		internal string nextAc;
		internal bool nextAcSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonTimeNode commonTimeNode;
		/// <summary>
		/// prevConditions and nextConditions share the ConditionList type, and they and
		/// commonTimeNode are null until assigned.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ConditionList prevConditions;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ConditionList nextConditions;
	}
}
