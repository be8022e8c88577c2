// Field half of ConditionList, written from the uses in ConditionList.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ConditionList
	{
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TimeCondition> cond;
	}
}
