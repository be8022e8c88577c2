// Field half of SlideMasterReference, written from the uses in SlideMasterReference.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class SlideMasterReference
	{
		internal string RelationshipId;
		internal bool HasRelationshipId;
	}
}
