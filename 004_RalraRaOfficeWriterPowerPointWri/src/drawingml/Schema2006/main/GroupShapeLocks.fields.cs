// Fields of GroupShapeLocks.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class GroupShapeLocks
	{
		/// <summary>
		/// These are the same seven lock names as in GroupLocking, but typed BooleanConverter
		/// rather than OnOffConverter. The two classes therefore do not match field for field, even
		/// though each value still has its own Specified flag.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noGrp;
		internal bool noGrpSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noUngrp;
		internal bool noUngrpSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noSelect;
		internal bool noSelectSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noRot;
		internal bool noRotSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noChangeAspect;
		internal bool noChangeAspectSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noMove;
		internal bool noMoveSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noResize;
		internal bool noResizeSpecified;
		/// <summary>
		/// Like GroupLocking, this class closes with an ExtensionList2 child that is null until
		/// assigned.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extLst;
	}
}
