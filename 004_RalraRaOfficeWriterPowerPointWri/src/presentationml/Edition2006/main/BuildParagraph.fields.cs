// Fields of BuildParagraph.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class BuildParagraph
	{
		internal string spid;
		/// <summary>
		/// The flags here end in Set rather than Specified. grpIdSet matters because grpId 0 is a
		/// valid uint.
		/// </summary>
		internal bool spidSet;
		internal uint grpId;
		internal bool grpIdSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter uiExpand;
		internal bool uiExpandSet;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SkippedElement bldAsOne;
		/// <summary>
		/// BuildKind has two members, and buildKind starts at BldAsOne, the zero value. bldSub is
		/// the drawingml BuildList, not the presentationml BuildList in this namespace.
		/// </summary>
		internal enum BuildKind { BldAsOne, BldSub }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BuildList bldSub;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.BuildParagraph.BuildKind buildKind;
	}
}
