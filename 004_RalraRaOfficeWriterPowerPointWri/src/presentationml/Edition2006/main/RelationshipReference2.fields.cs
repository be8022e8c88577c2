// Field half of RelationshipReference2, written from the uses in RelationshipReference2.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class RelationshipReference2
	{
		internal string idField;
		internal bool idFieldSpecified;
	}
}
