// Field half of RelationshipIdAttribute, written from the uses in RelationshipIdAttribute.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class RelationshipIdAttribute
	{
		internal string id;
		internal bool embedSpecified;
	}
}
