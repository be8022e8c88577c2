// Field half of HandoutMasterIdList, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class HandoutMasterIdList
	{
		internal HandoutMasterIdList fop() { return (HandoutMasterIdList)CloneElement(); }
	}
}
