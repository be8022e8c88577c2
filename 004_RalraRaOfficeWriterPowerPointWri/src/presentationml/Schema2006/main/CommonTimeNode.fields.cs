// Fields of CommonTimeNode.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class CommonTimeNode
	{
		/// <summary>
		/// Attributes come first as value-and-flag pairs. Most stay raw strings; OnOffConverter is
		/// used for on/off values and int or uint for numbers.
		/// </summary>
		internal string repeatCount;
		internal bool repeatCountSpecified;
		internal string repeatDur;
		internal bool repeatDurSpecified;
		internal string spd;
		internal bool spdSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter display;
		internal bool displaySpecified;
		internal string masterRel;
		internal bool masterRelSpecified;
		/// <summary>
		/// bldLvl, grpId, id, presetID and presetSubtype are value types with no null, so each
		/// one's flag is the only sign of absence. For example, grpId of 0 with its flag false
		/// means none was given.
		/// </summary>
		internal int bldLvl;
		internal bool bldLvlSpecified;
		internal uint grpId;
		internal bool grpIdSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter afterEffect;
		internal bool afterEffectSpecified;
		internal uint id;
		internal bool adidSpecified;
		internal int presetID;
		internal bool presetIDSpecified;
		internal string presetClass;
		internal bool presetClassSpecified;
		internal int presetSubtype;
		internal bool presetSubtypeSpecified;
		internal string dur;
		internal bool durSpecified;
		internal string accel;
		internal bool accelSpecified;
		internal string decel;
		internal bool decelSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter autoRev;
		internal bool autoRevSpecified;
		/// <summary>
		/// nodeType, fill, syncBehavior and restart stay strings, not enums, so their values are
		/// not checked here.
		/// </summary>
		internal string nodeType;
		internal bool nodeTypeSpecified;
		internal string fill;
		internal bool fillSpecified;
		internal string syncBehavior;
		internal bool syncBehaviorSpecified;
		internal string tmFilter;
		internal bool tmFilterSpecified;
		internal string evtFilter;
		internal bool evtFilterSpecified;
		/// <summary>
		/// nodePh is an OnOffConverter pair, like display, afterEffect and autoRev.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter nodePh;
		internal bool nodePhSpecified;
		internal string restart;
		internal bool restartSpecified;
		/// <summary>
		/// The child elements follow: the start and end condition lists, endSync, iterate and two
		/// child lists.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ConditionList stCondLst;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ConditionList endCondLst;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TimeCondition endSync;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TimeValueSpec iterate;
		/// <summary>
		/// childTnLst and subTnLst share the AnimationChildList type but are separate children.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AnimationChildList childTnLst;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AnimationChildList subTnLst;
	}
}
