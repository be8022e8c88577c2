// Fields of ShapeLocks2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ShapeLocks2
	{
		/// <summary>
		/// Eleven Value and Set pairs of BooleanConverter; compared with ShapeLocks, this set has
		/// cropLockValue in place of a text-edit lock, and its names end in Value and Set.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter groupLockValue;
		internal bool groupLockSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter selectLockValue;
		internal bool selectLockSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter rotLockValue;
		internal bool rotLockSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter changeAspectValue;
		internal bool changeAspectSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter moveLockValue;
		internal bool moveLockSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter resizeLockValue;
		internal bool resizeLockSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter editPointsLockValue;
		internal bool editPointsLockSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter adjustHandlesLockValue;
		internal bool adjustHandlesLockSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter changeArrowheadsLockValue;
		internal bool changeArrowheadsLockSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter changeShapeTypeLockValue;
		internal bool changeShapeTypeLockSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter cropLockValue;
		internal bool cropLockSet;
		/// <summary>
		/// extensionList has no flag; a null reference is its only marker of absence.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extensionList;
	}
}
