// Fields of ShapeExtension.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ShapeExtension
	{
		internal string dfn;
		internal bool dfo;
		internal System.Xml.XmlElement dfp;
	}
}
