// Fields of CommonTimeNode.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class CommonTimeNode
	{
		/// <summary>
		/// Every attribute carries a _present flag. Numeric ones such as id, presetID or bldLvl
		/// need it because 0 is a legal value.
		/// </summary>
		internal string repeatCount;
		internal bool repeatCount_present;
		internal string spd;
		internal bool spd_present;
		internal string accel;
		internal bool accel_present;
		internal string decel;
		internal bool decel_present;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter autoRev;
		internal bool autoRev_present;
		/// <summary>
		/// id and grpId are uint, while presetID, presetSubtype and bldLvl are int.
		/// </summary>
		internal uint id;
		internal bool id_present;
		internal int presetID;
		internal bool presetID_present;
		internal string presetClass;
		internal bool presetClass_present;
		internal int presetSubtype;
		internal bool presetSubtype_present;
		/// <summary>
		/// dur and repeatDur are kept as strings, not parsed into numbers.
		/// </summary>
		internal string dur;
		internal bool dur_present;
		internal string repeatDur;
		internal bool repeatDur_present;
		internal string restart;
		internal bool restart_present;
		internal string fill;
		internal bool fill_present;
		internal string syncBehavior;
		internal bool syncBehavior_present;
		internal string tmFilter;
		internal bool tmFilter_present;
		internal string evtFilter;
		internal bool evtFilter_present;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter display;
		internal bool display_present;
		internal string masterRel;
		internal bool masterRel_present;
		internal int bldLvl;
		internal bool bldLvl_present;
		internal uint grpId;
		internal bool grpId_present;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter afterEffect;
		internal bool afterEffect_present;
		internal string nodeType;
		internal bool nodeType_present;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter nodePh;
		internal bool nodePh_present;
		/// <summary>
		/// stCondLst and endCondLst share the ConditionList type. endSync is a single
		/// TimeCondition, not a list.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ConditionList stCondLst;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ConditionList endCondLst;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimeCondition endSync;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimeAnimationValue iterate;
		/// <summary>
		/// childTnLst and subTnLst are both AnimationChildList, whose typed node lists hold the
		/// nested timing elements.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AnimationChildList childTnLst;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AnimationChildList subTnLst;
	}
}
