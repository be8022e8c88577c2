// Fields of ShowProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ShowProperties
	{
		/// <summary>
		/// blackAndWhite and showCaptions are OnOffConverter values, and layout and frame are
		/// strings; each of the four has a Specified companion flag.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter blackAndWhite;
		internal bool blackAndWhiteSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter showCaptions;
		internal bool showCaptionsSpecified;
		internal string layout;
		internal bool layoutSpecified;
		internal string frame;
		internal bool frameSpecified;
		/// <summary>
		/// Unlike the attributes above, extensionList has no Specified companion flag.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ExtensionList extensionList;
	}
}
