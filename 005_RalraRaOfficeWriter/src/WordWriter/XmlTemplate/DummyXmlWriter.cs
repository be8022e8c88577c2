using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// An XmlWriter that discards what it is given.
    /// </summary>
    internal class DummyXmlWriter : XmlTextWriter
    {
        public DummyXmlWriter()
            : base(TextWriter.Null)
        {
            Namespaces = false;
        }
    }
}
