// Fields of CommonMediaNode.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class CommonMediaNode
	{
		/// <summary>
		/// Attribute values, each followed by a double-underscore flag telling whether it was
		/// given; vol stays a raw string.
		/// </summary>
		internal string vol;
		internal bool __volSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter mute;
		internal bool __muteSpecified;
		/// <summary>
		/// numSld is a uint, so its flag tells an absent count from 0.
		/// </summary>
		internal uint numSld;
		internal bool __numSldSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter showWhenStopped;
		internal bool __showWhenStoppedSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CommonTimeNode cTn;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TargetElement tgtEl;
	}
}
