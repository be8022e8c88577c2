// Fields of RelationshipReference2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class RelationshipReference2
	{
		/// <summary>
		/// These names end in Field, unlike the relationshipId fields of the other reference types.
		/// </summary>
		internal string idField;
		internal bool idFieldSpecified;
	}
}
