// Fields of LongValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class LongValue
	{
		/// <summary>
		/// longContent is a 64-bit signed value starting at 0.
		/// </summary>
		internal long longContent;
	}
}
