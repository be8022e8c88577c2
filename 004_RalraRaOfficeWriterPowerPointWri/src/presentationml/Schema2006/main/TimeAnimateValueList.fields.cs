// Fields of TimeAnimateValueList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TimeAnimateValueList
	{
		/// <summary>
		/// Holds TimeCondition2 entries in List order; duplicates and null items are allowed.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TimeCondition2> timeAnimateValues;
	}
}
