// Field half of HandoutMasterRef, written from the uses in presentation.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class HandoutMasterRef
	{
		internal string relationshipId;
		internal bool relationshipIdSpecified;
	}
}
