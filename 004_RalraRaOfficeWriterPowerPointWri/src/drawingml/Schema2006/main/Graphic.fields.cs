// Fields of Graphic.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class Graphic
	{
		/// <summary>
		/// graphicData is typed Extension, so its content is the Uri text plus the XmlElement list
		/// declared there.
		/// </summary>
		internal RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Extension graphicData;
	}
}
