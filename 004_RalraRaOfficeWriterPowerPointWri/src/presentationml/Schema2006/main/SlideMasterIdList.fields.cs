// Fields of SlideMasterIdList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class SlideMasterIdList
	{
		/// <summary>
		/// List of SlideMasterId entries in insertion order; the List type allows duplicates and
		/// null items.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.SlideMasterId> masterIds;
	}
}
