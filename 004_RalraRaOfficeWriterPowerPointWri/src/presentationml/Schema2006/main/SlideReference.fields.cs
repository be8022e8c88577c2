// Field half of SlideReference, written from the uses in SlideReference.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SlideReference
	{
		internal string RelationshipId;
		internal bool IsIdSet;
	}
}
