// Fields of ConnectionShapeLocks.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ConnectionShapeLocks
	{
		/// <summary>
		/// There are ten BooleanConverter fields, from noGroup to noChangeShapeType, each followed
		/// by its own Specified flag. Every flag starts false, and no code here ties it to its
		/// converter field. ConnectionProperties.connectionShapeLocks holds this class.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noGroup;
		internal bool noGroupSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noSelect;
		internal bool noSelectSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noRotation;
		internal bool noRotationSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noChangeAspect;
		internal bool noChangeAspectSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noMove;
		internal bool noMoveSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noResize;
		internal bool noResizeSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noEditPoints;
		internal bool noEditPointsSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noAdjustHandles;
		internal bool noAdjustHandlesSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noChangeArrowheads;
		internal bool noChangeArrowheadsSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter noChangeShapeType;
		internal bool noChangeShapeTypeSpecified;
		/// <summary>
		/// extensionList has no flag, so null is its only unset state. It uses ExtensionList2, the
		/// same type as ColorScheme.Extensions and ConnectionProperties.extensionList.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extensionList;
	}
}
