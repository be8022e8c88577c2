// Fields of HandoutMasterRef.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class HandoutMasterRef
	{
		/// <summary>
		/// Same string-and-flag layout as NotesMasterRef, with lowercase field names.
		/// </summary>
		internal string relationshipId;
		internal bool relationshipIdSpecified;
	}
}
