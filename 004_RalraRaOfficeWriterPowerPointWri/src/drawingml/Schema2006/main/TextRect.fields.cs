// Fields of TextRect.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class TextRect
	{
		/// <summary>
		/// The four edges are stored as strings, not numbers, each beside a Specified bool that
		/// starts false.
		/// </summary>
		internal string left;
		internal bool leftSpecified;
		internal string top;
		internal bool topSpecified;
		internal string right;
		internal bool rightSpecified;
		internal string bottom;
		internal bool bottomSpecified;
	}
}
