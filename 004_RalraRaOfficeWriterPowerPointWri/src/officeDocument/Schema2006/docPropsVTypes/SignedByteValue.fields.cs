// Field half of SignedByteValue, written from the uses in officeDocument.2006.docPropsVTypes.cs.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class SignedByteValue
	{
		internal sbyte _Text;
	}
}
