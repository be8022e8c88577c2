// Field half of TimeAnimateValueList, written from the uses in TimeAnimateValueList.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TimeAnimateValueList
	{
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TimeCondition2> timeAnimateValues;
	}
}
