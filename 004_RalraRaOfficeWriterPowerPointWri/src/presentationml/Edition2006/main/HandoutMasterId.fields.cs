// Fields of HandoutMasterId.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class HandoutMasterId
	{
		/// <summary>
		/// RelationshipId sits beside the HasRelationshipId flag, and Extensions is a plain
		/// ExtensionList, not a ModifiableExtensionList.
		/// </summary>
		internal string RelationshipId;
		internal bool HasRelationshipId;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ExtensionList Extensions;
	}
}
