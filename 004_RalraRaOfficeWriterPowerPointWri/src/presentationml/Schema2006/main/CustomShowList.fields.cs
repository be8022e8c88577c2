// Fields of CustomShowList.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class CustomShowList
	{
		/// <summary>
		/// Each entry is an Edition2006 CustomShow, kept in list order.
		/// </summary>
		internal System.Collections.Generic.List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CustomShow> custShow;
	}
}
