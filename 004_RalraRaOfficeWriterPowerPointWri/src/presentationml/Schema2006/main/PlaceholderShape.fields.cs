// Fields of PlaceholderShape.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class PlaceholderShape
	{
		/// <summary>
		/// The flags for type, orient and sz come first; the values they flag are the last three
		/// fields.
		/// </summary>
		internal bool typeSpecified;
		internal bool orientSpecified;
		internal bool szSpecified;
		/// <summary>
		/// idx is a uint, so idxSpecified is what tells an absent index from 0.
		/// </summary>
		internal uint idx;
		internal bool idxSpecified;
		/// <summary>
		/// hasCustomPrompt is itself an on/off value with its own flag.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter hasCustomPrompt;
		internal bool hasCustomPromptSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildOptions extLst;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.PlaceholderTypeValue type;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.PlaceholderOrientationValue orient;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.GroupFill sz;
	}
}
