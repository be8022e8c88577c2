/*
 * Holds a single relationship reference, taken from the id attribute in the officeDocument
 * relationships namespace and written back as r:id inside a presentationml element. The reading
 * constructor captures the attribute and then consumes the reader to its end, passing nested
 * elements to ProcessElement. CreateCopy copies the id together with its presence flag.
 */
using System.IO;
using System.Xml;
using CultureInfo = System.Globalization.CultureInfo;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    internal partial class RelationshipReference2 : ElementBase
    {
        public RelationshipReference2()
        {
        }

        public RelationshipReference2(XmlReader xmlReader) : base(xmlReader) 
        {
            // The lookup is by namespace URI, so the prefix used in the source document does not
            // matter.
            string id = xmlReader.GetAttribute("id","http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            // An empty id is treated as absent, leaving idField unchanged and idFieldSpecified
            // false.
            if ( id != null && id.Length > 0 ) {
                this.idField = System.Convert.ToString(id, CultureInfo.InvariantCulture);
                this.idFieldSpecified = true;
            }
            bool skipped = false;
            while ( !xmlReader.EOF ) {
                // Skip has already advanced the reader, so reading again here would miss a node.
                if ( !skipped ) {
                    xmlReader.Read();
                }
                skipped = false;
                if ( xmlReader.NodeType == XmlNodeType.Element ) {
                    skipped = this.ProcessElement(xmlReader);
                    if ( skipped ) {
                        xmlReader.Skip();
                    }
                }
            }
        }

        protected override void ResetState()
        {
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext namespacesDef, bool declareNamespaces)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", namespacesDef, declareNamespaces);
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext namespacesDef)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", namespacesDef);
        }

        public override void WriteAttributes(TextWriter writer)
        {
            // Unlike dir in DirectionAttribute, r:id is written unconditionally, even when no id
            // was read, and the r prefix is written literally rather than looked up.
            writer.Write(" r:id=\"");
            WriteValue(writer, this.idField);
            writer.Write("\"");
        }

        public override void WriteChildren(TextWriter writer, WriteContext namespacesDef)
        {
        }

        public RelationshipReference2 CreateCopy()
        {
            RelationshipReference2 result = new RelationshipReference2();
            result.idField = this.idField;
            result.idFieldSpecified = this.idFieldSpecified;
            return result;
        }

        public override ElementBase CloneElement()
        {
            return CreateCopy();
        }

    }
}
