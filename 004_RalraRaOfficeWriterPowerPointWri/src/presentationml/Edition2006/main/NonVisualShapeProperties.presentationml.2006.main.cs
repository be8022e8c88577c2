/*
 * Reads and writes the non-visual part of a presentationml shape, made of three children named
 * cNvPr, cNvSpPr and nvPr. The first two are parsed by drawingml types and the last by
 * ApplicationNonVisualProperties. The reading constructor walks every node until the reader ends,
 * gives each recognised child its own subtree reader, and keeps the last occurrence of each name.
 * WriteChildren writes the three back in a fixed order, and CreateCopy clones each child that is
 * present.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using drawingml_2006_main = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    internal partial class NonVisualShapeProperties : ElementBase
    {

        public NonVisualShapeProperties()
        {
        }

        public NonVisualShapeProperties(XmlReader xmlReader) : base(xmlReader) 
        {
            XmlReader reader = xmlReader;
            bool skipped = false;
            // Elements with other names are neither skipped nor stored, so the loop keeps reading
            // into them; a cNvPr, cNvSpPr or nvPr nested inside one is picked up as if it were a
            // direct child.
            while (reader.EOF == false) {
                if (!skipped) {
                    reader.Read();
                }
                skipped = false;
                if (reader.NodeType != XmlNodeType.Element) {
                    continue;
                }
                skipped = this.ProcessElement(reader);
                if (skipped) {
                    reader.Skip();
                    continue;
                }
                if ((reader.LocalName == "cNvPr")) {
                    // The subtree reader ends at the child's end tag, so the child constructor's
                    // own read-to-EOF loop stays inside that child. The Read call positions it on
                    // the child's start element so the child's attributes can be read.
                    XmlReader cNvPrReader = reader.ReadSubtree();
                    cNvPrReader.Read();
                    // A repeated cNvPr replaces the earlier one; the same holds for cNvSpPr and
                    // nvPr.
                    this.cNvPrField = new drawingml_2006_main.NonVisualDrawingProps(cNvPrReader);
                } else if ((reader.LocalName == "cNvSpPr")) {
                    XmlReader cNvSpPrReader = reader.ReadSubtree();
                    cNvSpPrReader.Read();
                    this.cNvSpPrField = new drawingml_2006_main.NonVisualShapeProps(cNvSpPrReader);
                } else if ((reader.LocalName == "nvPr")) {
                    XmlReader nvPrReader = reader.ReadSubtree();
                    nvPrReader.Read();
                    this.nvPrField = new ApplicationNonVisualProperties(nvPrReader);
                }
            }
        }

        protected override void ResetState()
        {
        }

        protected override void InitializeState()
        {
            // Gives each child an empty instance instead of null, so WriteChildren writes all
            // three elements rather than omitting them.
            this.cNvPrField = new drawingml_2006_main.NonVisualDrawingProps();
            this.cNvSpPrField = new drawingml_2006_main.NonVisualShapeProps();
            this.nvPrField = new ApplicationNonVisualProperties();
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
        }

        public override void WriteChildren(TextWriter writer, WriteContext namespacesDef)
        {
            // The output order is fixed here and does not follow the order in which the children
            // appeared in the input.
            this.WriteNonVisualDrawingProps(writer, namespacesDef);
            this.WriteNonVisualShapeProps(writer, namespacesDef);
            this.WriteApplicationProps(writer, namespacesDef);
        }

        public void WriteNonVisualDrawingProps(TextWriter writer, WriteContext namespacesDef)
        {
            // The newline is written even when the child is null and nothing follows it.
            writer.Write("\n");
            if (this.cNvPrField != null) {
                this.cNvPrField.Write(writer, "cNvPr", "http://schemas.openxmlformats.org/presentationml/2006/main", namespacesDef);
            }
        }

        public void WriteNonVisualShapeProps(TextWriter writer, WriteContext namespacesDef)
        {
            writer.Write("\n");
            if (this.cNvSpPrField != null) {
                this.cNvSpPrField.Write(writer, "cNvSpPr", "http://schemas.openxmlformats.org/presentationml/2006/main", namespacesDef);
            }
        }

        public void WriteApplicationProps(TextWriter writer, WriteContext namespacesDef)
        {
            writer.Write("\n");
            if (this.nvPrField != null) {
                this.nvPrField.Write(writer, "nvPr", "http://schemas.openxmlformats.org/presentationml/2006/main", namespacesDef);
            }
        }

        public NonVisualShapeProperties CreateCopy()
        {
            NonVisualShapeProperties result;
            result = new NonVisualShapeProperties();
            // Each present child is copied through its Clone; a missing child stays null in the
            // copy.
            result.cNvPrField = (this.cNvPrField != null ? this.cNvPrField.Clone() : null);
            result.cNvSpPrField = (this.cNvSpPrField != null ? this.cNvSpPrField.Clone() : null);
            result.nvPrField = (this.nvPrField != null ? this.nvPrField.Clone() : null);
            return result;
        }

        public override ElementBase CloneElement()
        {
            return CreateCopy();
        }

    }
}
