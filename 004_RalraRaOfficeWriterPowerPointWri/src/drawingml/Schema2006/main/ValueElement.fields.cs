// Fields of ValueElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ValueElement
	{
		/// <summary>
		/// The value is a BooleanConverter, not a bool; hasValue starts false.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter val;
		internal bool hasValue;
	}
}
