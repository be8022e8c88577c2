// Field half of ShowDirection, written from the uses in ShowDirection.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class ShowDirection
	{
		internal string direction;
		internal bool directionSpecified;
	}
}
