// Fields of LineEndProperties.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class LineEndProperties
	{
		/// <summary>
		/// Three text attributes for a line end, each paired with a Specified flag.
		/// </summary>
		internal string lineEndType;
		internal bool lineEndTypeSpecified;
		internal string length;
		internal bool lengthSpecified;
		internal string width;
		internal bool widthSpecified;
	}
}
