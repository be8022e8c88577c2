/*
 * Describes one data set: its fields, query and connection, plus a BeginCP to EndCP range and a
 * repeat-block flag. It can serialize itself as a Tablix XML document.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace RalraRa.DesignerShared
{
    public class DataSource
    {
        public List<Field> Fields { get; set; }

        public string Name { get; private set; }

        public DataSource()
        {
            Fields = new List<Field>();
            // Name has a private setter, so it stays at whatever a constructor assigns.
            Name = "DataSet";
        }

        public DataSource(string name)
        {
            Fields = new List<Field>();
            Name = name;
        }

        public bool IsRepeatBlock { get; set; }
        public int BeginCP { get; set; }
        public int EndCP { get; set; }
        public string Query { get; set; }
        public Connection Connection { get; set; }

        public XmlDocument Serialize(int index, string schemaNamespace)
        {
            var serializer = new XmlSerializer(typeof(Tablix), schemaNamespace);
            using (var memStream = new MemoryStream())
            {
                serializer.Serialize(memStream, new Tablix(this, index));
                // The serializer leaves the stream positioned at its end; rewinding lets
                // XmlDocument.Load read what was just written.
                memStream.Seek(0, SeekOrigin.Begin);
                var doc = new XmlDocument();
                doc.Load(memStream);
                return doc;
            }
        }
    }
}
