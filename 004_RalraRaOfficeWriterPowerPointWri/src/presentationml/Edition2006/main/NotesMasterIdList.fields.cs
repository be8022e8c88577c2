// Field half of NotesMasterIdList, written from the uses in NotesMasterIdList.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class NotesMasterIdList
	{
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.NotesMasterReference notesMasterReference;
	}
}
