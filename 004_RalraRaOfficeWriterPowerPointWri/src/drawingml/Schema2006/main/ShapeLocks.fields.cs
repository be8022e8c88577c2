// Fields of ShapeLocks.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ShapeLocks
	{
		/// <summary>
		/// Eleven lock settings, each a BooleanConverter with a Set flag beside it; the flag is a
		/// separate field, so a value can be present in memory while its flag still says unset, and
		/// code must consult both.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noGroup;
		internal bool noGroupSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noSelect;
		internal bool noSelectSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noRotation;
		internal bool noRotationSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noChangeAspect;
		internal bool noChangeAspectSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noMove;
		internal bool noMoveSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noResize;
		internal bool noResizeSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noEditPoints;
		internal bool noEditPointsSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noAdjustHandles;
		internal bool noAdjustHandlesSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noChangeArrowheads;
		internal bool noChangeArrowheadsSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noChangeShapeType;
		internal bool noChangeShapeTypeSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noTextEdit;
		internal bool noTextEditSet;
		/// <summary>
		/// extensionList is the only field with no flag; a null reference marks it absent.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extensionList;
	}
}
