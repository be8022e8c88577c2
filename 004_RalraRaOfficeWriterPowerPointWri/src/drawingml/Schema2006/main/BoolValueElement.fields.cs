// Fields of BoolValueElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class BoolValueElement
	{
		/// <summary>
		/// hasValue is a separate field from parsedValue. Until assigned, the two start as false
		/// and null.
		/// </summary>
		internal bool hasValue;
		internal string parsedValue;
	}
}
