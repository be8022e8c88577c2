// Field half of NotesSize, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class NotesSize
	{
		internal NotesSize ftg() { return (NotesSize)CloneElement(); }
	}
}
