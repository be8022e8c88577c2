// Field half of RelationReference, written from the uses in RelationReference.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class RelationReference
	{
		internal string relationshipId;
		internal bool relationshipIdSpecified;
	}
}
