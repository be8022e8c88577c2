// Fields of HyperlinkElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class HyperlinkElement
	{
		/// <summary>
		/// Text attributes of the link, each paired with a Specified flag recording whether it was
		/// supplied.
		/// </summary>
		internal string invalidUrl;
		internal bool invalidUrlSpecified;
		internal string targetFrame;
		internal bool targetFrameSpecified;
		internal string tooltip;
		internal bool tooltipSpecified;
		/// <summary>
		/// history, highlightClick and endSound are OnOffConverter values, each paired with its own
		/// flag.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter history;
		internal bool historySpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter highlightClick;
		internal bool highlightClickSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter endSound;
		internal bool endSoundSpecified;
		internal string action;
		internal bool actionSpecified;
		/// <summary>
		/// relationshipId is text with its own flag.
		/// </summary>
		internal string relationshipId;
		internal bool relationshipIdSpecified;
		/// <summary>
		/// sound is an EmbeddedReference; it and extensionList stay null until assigned.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmbeddedReference sound;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2 extensionList;
	}
}
