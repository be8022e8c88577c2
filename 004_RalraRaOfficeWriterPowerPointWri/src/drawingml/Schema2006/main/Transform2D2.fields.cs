// Fields of Transform2D2.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Transform2D2
	{
		/// <summary>
		/// rot is an int starting at 0; flipH and flipV use BooleanConverter, and every Specified
		/// flag starts false.
		/// </summary>
		internal int rot;
		internal bool rotSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter flipH;
		internal bool flipHSpecified;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter flipV;
		internal bool flipVSpecified;
		/// <summary>
		/// off and chOff share the Offset type, and ext and chExt share Extents.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Offset off;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Extents ext;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Offset chOff;
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Extents chExt;
	}
}
