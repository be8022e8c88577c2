// Field half of StringValue2, written from the uses in StringValue2.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class StringValue2
	{
		internal string stringContent;
	}
}
