// Fields of RelationReference.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class RelationReference
	{
		/// <summary>
		/// The relationship id as a string, with its Specified flag.
		/// </summary>
		internal string relationshipId;
		internal bool relationshipIdSpecified;
	}
}
