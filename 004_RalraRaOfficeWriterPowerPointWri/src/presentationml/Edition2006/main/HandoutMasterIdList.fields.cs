// Fields of HandoutMasterIdList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class HandoutMasterIdList
	{
		/// <summary>
		/// Holds a single HandoutMasterId, not a list, so there is room for only one handout master
		/// entry here.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.HandoutMasterId HandoutMaster;
	}
}
