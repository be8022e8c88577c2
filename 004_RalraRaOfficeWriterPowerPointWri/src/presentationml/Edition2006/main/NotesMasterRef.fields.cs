// Fields of NotesMasterRef.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class NotesMasterRef
	{
		/// <summary>
		/// Same string-and-flag layout and names as HandoutMasterRef.
		/// </summary>
		internal string relationshipId;
		internal bool relationshipIdSpecified;
	}
}
