// Field half of TagList, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TagList
	{
		internal TagList foa() { return (TagList)CloneElement(); }
	}
}
