// Field half of CustomShow, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class CustomShow
	{
		internal CustomShow Clone() { return (CustomShow)CloneElement(); }
	}
}
