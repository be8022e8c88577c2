// Fields of TimeNodeConditions.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TimeNodeConditions
	{
		/// <summary>
		/// The flags for prevAc and nextAc are declared here, ahead of the two strings they pair
		/// with at the end of the class.
		/// </summary>
		internal bool prevAcSpecified;
		internal bool nextAcSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter concurrent;
		internal bool concurrentSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CommonTimeNode commonTimeNode;
		/// <summary>
		/// prevConditions and nextConditions share the ConditionList type.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ConditionList prevConditions;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ConditionList nextConditions;
		internal string prevAc;
		internal string nextAc;
	}
}
