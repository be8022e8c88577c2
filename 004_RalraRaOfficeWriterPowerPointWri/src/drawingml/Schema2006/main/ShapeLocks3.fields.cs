// Fields of ShapeLocks3.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ShapeLocks3
	{
		/// <summary>
		/// Same eleven locks as ShapeLocks2, from group to crop, but typed OnOffConverter and
		/// flagged with Specified instead of Set.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter noGrp;
		internal bool noGrpSpecified;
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
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter noEditPoints;
		internal bool noEditPointsSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter noAdjustHandles;
		internal bool noAdjustHandlesSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter noChangeArrowheads;
		internal bool noChangeArrowheadsSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter noChangeShapeType;
		internal bool noChangeShapeTypeSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter noCrop;
		internal bool noCropSpecified;
		/// <summary>
		/// extLst alone carries no flag; null means it was not given.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extLst;
		/// <summary>
		/// Duplicate returns the CloneElement copy cast to ShapeLocks3.
		/// </summary>
		internal ShapeLocks3 Duplicate() { return (ShapeLocks3)CloneElement(); }
	}
}
