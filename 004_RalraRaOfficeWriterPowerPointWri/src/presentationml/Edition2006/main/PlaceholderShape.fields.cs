// Fields of PlaceholderShape.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class PlaceholderShape
	{
		/// <summary>
		/// placeholderType, orientation and size are strings, each with a Specified flag.
		/// </summary>
		internal string placeholderType;
		internal bool placeholderTypeSpecified;
		internal string orientation;
		internal bool orientationSpecified;
		internal string size;
		internal bool sizeSpecified;
		/// <summary>
		/// index is a uint, so an unassigned index reads as 0, and only indexSpecified shows
		/// whether 0 was given.
		/// </summary>
		internal uint index;
		internal bool indexSpecified;
		/// <summary>
		/// hasCustomPrompt is itself a BooleanConverter value; its flag is
		/// hasCustomPromptSpecified.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter hasCustomPrompt;
		internal bool hasCustomPromptSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ModifiableExtensionList extensionList;
	}
}
