namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.extended_properties {
    using System.Xml.Serialization;
    using System.Xml;
    using System.IO;
    
    
    
    internal partial class VectorElement : global::RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase {
        
        public VectorElement() {
        }
        
        public VectorElement(System.Xml.XmlReader reader) : base(reader) {
            bool advanced = false;
            while (!reader.EOF) {
                if (!advanced) {
                    reader.Read();
                }
                advanced = false;
                if (reader.NodeType != System.Xml.XmlNodeType.Element) {
                    continue;
                }
                advanced = this.ProcessElement(reader);
                if (advanced) {
                    reader.Skip();
                }
                else if (reader.LocalName == "vector") {
                    System.Xml.XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    this.vector = new global::RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VectorValue(subtree);
                }
            }
        }
        
        protected override void ResetState() {
        }
        
        protected override void InitializeState() {
            this.vector = new global::RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes.VectorValue();
        }

        protected override void ClearState() {
        }

        public override void WriteElement(System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool writeNamespace) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", context, writeNamespace);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter writer) {
        }

        public override void WriteChildren(System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteVector(writer, context);
        }
        
        public void WriteVector(System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if (this.vector != null) {
                this.vector.Write(writer, "vector", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
            }
        }
        
        public VectorElement CopyVector() {
            VectorElement copy = new VectorElement();
            copy.vector = (this.vector != null) ? this.vector.CopyValue() : null;
            return copy;
        }
        
        public override global::RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase CloneElement() {
            return this.CopyVector();
        }
        
    }
    
}
