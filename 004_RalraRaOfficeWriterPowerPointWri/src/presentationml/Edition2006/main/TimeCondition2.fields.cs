// Fields of TimeCondition2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class TimeCondition2
	{
		/// <summary>
		/// time and formula are strings with Specified flags, and value is a ValueChoice that stays
		/// null until assigned.
		/// </summary>
		internal string time;
		internal bool timeSpecified;
		internal string formula;
		internal bool formulaSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ValueChoice value;
	}
}
