// Fields of NotesMasterIdList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class NotesMasterIdList
	{
		/// <summary>
		/// Holds one NotesMasterReference, not a list, and its type is NotesMasterReference rather
		/// than NotesMasterRef.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.NotesMasterReference notesMasterReference;
	}
}
