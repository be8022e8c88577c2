// Field half of Kinsoku, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class Kinsoku
	{
		internal Kinsoku fou() { return (Kinsoku)CloneElement(); }
	}
}
