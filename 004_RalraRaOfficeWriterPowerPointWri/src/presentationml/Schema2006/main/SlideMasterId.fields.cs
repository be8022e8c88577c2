// Fields of SlideMasterId.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SlideMasterId
	{
		internal string relationshipId;
		internal bool relationshipIdSpecified;
		/// <summary>
		/// The companion flag of idValue is named idSpecified, not idValueSpecified.
		/// </summary>
		internal uint idValue;
		internal bool idSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.ExtensionList extensionList;
		/// <summary>
		/// Returns CloneElement() cast to SlideMasterId; a null result passes through the cast as
		/// null.
		/// </summary>
		internal SlideMasterId Copy() { return (SlideMasterId)CloneElement(); }
	}
}
