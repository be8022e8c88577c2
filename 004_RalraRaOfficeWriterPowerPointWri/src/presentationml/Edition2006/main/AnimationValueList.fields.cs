// Fields of AnimationValueList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class AnimationValueList
	{
		/// <summary>
		/// Elements are TimeCondition2, a different type from the TimeCondition that ConditionList
		/// holds.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimeCondition2> timeAnimateValues;
	}
}
