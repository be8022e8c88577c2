// Fields of DoubleValue2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class DoubleValue2
	{
		/// <summary>
		/// doubleContent is a double starting at 0.0, like DoubleValue's _Text.
		/// </summary>
		internal double doubleContent;
	}
}
