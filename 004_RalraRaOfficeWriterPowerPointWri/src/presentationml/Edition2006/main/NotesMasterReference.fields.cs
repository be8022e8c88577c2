// Fields of NotesMasterReference.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class NotesMasterReference
	{
		/// <summary>
		/// Like HandoutMasterId, but with lowercase names and the flag hasRelationshipId;
		/// extensionList is a plain ExtensionList.
		/// </summary>
		internal string relationshipId;
		internal bool hasRelationshipId;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ExtensionList extensionList;
	}
}
