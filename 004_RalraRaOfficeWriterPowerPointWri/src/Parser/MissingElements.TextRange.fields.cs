// Field half of TextRange, written from the uses in MissingElements.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
	partial class TextRange
	{
		internal TextRange Duplicate() { return (TextRange)CloneElement(); }
	}
}
