// Fields of SlideReference.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SlideReference
	{
		internal string RelationshipId;
		/// <summary>
		/// IsIdSet is the flag paired with RelationshipId, named unlike the Specified pairs
		/// elsewhere.
		/// </summary>
		internal bool IsIdSet;
	}
}
