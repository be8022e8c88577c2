/*
 * Builds XmlTextReaders over a stream or an XML string, parsed as element content with namespace
 * processing off, so prefixed names such as w:p come through literally.
 */
using System.Xml;
using System.IO;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	class WordTemplateReader
	{
	    public static XmlReader Create(Stream stream)
	    {
	        return new XmlTextReader(stream, XmlNodeType.Element, new XmlParserContext(null, null, null, XmlSpace.Default)) { Namespaces = false };
	    }

        public static XmlReader Create(string xml)
	    {
            return new XmlTextReader(xml,     XmlNodeType.Element, new XmlParserContext(null, null, null, XmlSpace.Default)) { Namespaces = false };
	    }
	}
}
