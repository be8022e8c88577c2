/*
 * Parses an element carrying an optional dir attribute into a DirectionType value and writes it
 * back as presentationml markup. The reading constructor takes the attribute first, then drains
 * the reader to its end, handing each nested element to ProcessElement. When writing, dir is
 * emitted only if it appeared in the input or differs from the default. CreateCopy duplicates both
 * the value and its presence flag.
 */
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    internal partial class DirectionAttribute : ElementBase
    {

        public DirectionAttribute()
        {
        }

        public DirectionAttribute(XmlReader xmlReader) : base(xmlReader) 
        {
            // The attribute is read while the reader is still on the start element, before the
            // loop's first Read moves it away.
            string dir = xmlReader.GetAttribute("dir","");
            // An empty dir counts as absent, so dirFieldSpecified stays false and dirField keeps
            // whatever value it already had.
            if ( dir != null && dir.Length > 0 ) {
                this.dirField = DirectionType.Parse(dir);
                this.dirFieldSpecified = true;
            }
            bool skipped = false;
            while ( !xmlReader.EOF ) {
                // After Skip the reader already sits on the next node, so a Read here would pass
                // over that node unprocessed.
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
            this.dirField = DirectionType.GetDefault();
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext namespacesDef, bool declareNamespaces)
        {
            base.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", namespacesDef, declareNamespaces);
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext namespacesDef)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", namespacesDef);
        }

        public override void WriteAttributes(TextWriter writer)
        {
            // A dir given explicitly with the default value is still written, because the presence
            // flag alone is enough to trigger output.
            if ( DirectionType.NotEqual(this.dirField, DirectionType.GetDefault()) || this.dirFieldSpecified ) {
                writer.Write(" dir=\"");
                WriteValue(writer, this.dirField);
                writer.Write("\"");
            }
        }

        public override void WriteChildren(TextWriter writer, WriteContext namespacesDef)
        {
        }

        public DirectionAttribute CreateCopy()
        {
            DirectionAttribute result = new DirectionAttribute();
            result.dirField = this.dirField;
            result.dirFieldSpecified = this.dirFieldSpecified;
            return result;
        }

        public override ElementBase CloneElement()
        {
            return CreateCopy();
        }

    }
}
