// Fields of DoubleValue.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
	partial class DoubleValue
	{
		/// <summary>
		/// _Text is a double and starts at 0.0.
		/// </summary>
		internal double _Text;
	}
}
