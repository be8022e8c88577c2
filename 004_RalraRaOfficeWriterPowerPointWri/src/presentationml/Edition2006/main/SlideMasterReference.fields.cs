// Fields of SlideMasterReference.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class SlideMasterReference
	{
		/// <summary>
		/// Uses the same PascalCase RelationshipId and HasRelationshipId names as HandoutMasterId.
		/// </summary>
		internal string RelationshipId;
		internal bool HasRelationshipId;
	}
}
