// Fields of BuildParagraph2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class BuildParagraph2
	{
		/// <summary>
		/// SpId, GroupId and UiExpand each have a Has-flag; GroupId is a uint, so HasGroupId tells
		/// an absent id from 0.
		/// </summary>
		internal string SpId;
		internal bool HasSpId;
		internal uint GroupId;
		internal bool HasGroupId;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter UiExpand;
		internal bool HasUiExpand;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.UnknownElement BldAsOne;
		/// <summary>
		/// BuildType records which of BldAsOne and BldSub applies; until set, it is AsOne, the
		/// enum's first member.
		/// </summary>
		internal enum BuildMode { AsOne, Sub }
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildParagraph2.BuildMode BuildType;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BuildList BldSub;
	}
}
