// Field half of CustomShowList, written from the uses in CustomShowList.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class CustomShowList
	{
		internal System.Collections.Generic.List<CustomShow> custShow;
	}
}
