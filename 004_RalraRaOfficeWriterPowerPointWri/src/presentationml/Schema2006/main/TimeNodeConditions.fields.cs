// Fields of TimeNodeConditions.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TimeNodeConditions
	{
		internal bool ahh;
		internal bool ahj;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter ahe;
		internal bool ahf;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CommonTimeNode ahk;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ConditionList ahl;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ConditionList ahm;
		internal string ahg;
		internal string ahi;
	}
}
