// Fields of CustomerDataList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class CustomerDataList
	{
		/// <summary>
		/// A list of CustomerData entries, beside a single TagList that is not part of the list.
		/// </summary>
		internal System.Collections.Generic.List<CustomerData> customData;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.TagList tags;
	}
}
