// Fields of ShapeExtension.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	partial class ShapeExtension
	{
		internal string uri;
		internal bool uriSpecified;
		/// <summary>
		/// Raw XmlElement, kept as XML rather than mapped to typed fields.
		/// </summary>
		internal System.Xml.XmlElement content;
	}
}
