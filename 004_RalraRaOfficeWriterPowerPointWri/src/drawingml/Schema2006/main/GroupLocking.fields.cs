// Fields of GroupLocking.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GroupLocking
	{
		/// <summary>
		/// Seven lock settings follow, each an OnOffConverter paired with a Specified flag. The
		/// flag, not the converter, records whether a setting was given, so an absent setting can
		/// be told apart from an explicit one.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter noGrp;
		internal bool noGrpSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter noUngrp;
		internal bool noUngrpSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter noSelect;
		internal bool noSelectSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter noRot;
		internal bool noRotSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter noChangeAspect;
		internal bool noChangeAspectSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter noMove;
		internal bool noMoveSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter noResize;
		internal bool noResizeSpecified;
		/// <summary>
		/// extLst holds ExtensionEntry items through ExtensionList2, and it is null until assigned.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extLst;
	}
}
