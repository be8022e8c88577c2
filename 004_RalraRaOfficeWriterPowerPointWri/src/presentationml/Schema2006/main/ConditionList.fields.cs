// Fields of ConditionList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ConditionList
	{
		/// <summary>
		/// Holds the TimeCondition entries in order; the list is the only field.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TimeCondition> cond;
	}
}
