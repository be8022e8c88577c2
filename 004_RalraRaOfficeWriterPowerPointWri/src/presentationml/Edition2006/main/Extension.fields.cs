// Fields of Extension.
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	partial class Extension
	{
		internal string ExtensionUri;
		internal bool ExtensionUriSpecified;
		/// <summary>
		/// Content is a System.Xml.XmlElement, so the extension body is kept as raw XML.
		/// </summary>
		internal System.Xml.XmlElement Content;
		internal Extension Copy() { return (Extension)CloneElement(); }
	}
}
