// Fields of TypedSizeElement.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class TypedSizeElement
	{
		/// <summary>
		/// The three has_ flags are declared ahead of the three strings they name; all flags start
		/// false and all strings null.
		/// </summary>
		internal bool has_type;
		internal bool has_width_ST_LongPositiveCoordinate;
		internal bool has_height;
		internal string type;
		internal string width_ST_LongPositiveCoordinate;
		internal string height;
	}
}
