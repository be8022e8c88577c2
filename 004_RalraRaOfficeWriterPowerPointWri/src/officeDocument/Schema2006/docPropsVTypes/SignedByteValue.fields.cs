// Fields of SignedByteValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class SignedByteValue
	{
		/// <summary>
		/// _Text is an sbyte, holding -128 to 127, starting at 0.
		/// </summary>
		internal sbyte _Text;
	}
}
