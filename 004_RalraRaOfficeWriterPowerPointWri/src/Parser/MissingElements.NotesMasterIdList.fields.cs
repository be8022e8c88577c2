// Field half of NotesMasterIdList, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class NotesMasterIdList
	{
		internal NotesMasterIdList fow() { return (NotesMasterIdList)CloneElement(); }
	}
}
