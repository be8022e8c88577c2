namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.custom_properties {
    using System.Xml.Serialization;
    using System.Xml;
    using System.Collections.Generic;
    using System.IO;
    
    
    
    internal partial class CustomPropertyList : global::RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase {
        
        public CustomPropertyList() {
        }
        
        public CustomPropertyList(System.Xml.XmlReader reader) : base(reader) {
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
                else if (reader.LocalName == "property") {
                    if (this.properties == null) {
                        this.properties = new System.Collections.Generic.List<CustomProperty>();
                    }
                    System.Xml.XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    CustomProperty property = new CustomProperty(subtree);
                    this.properties.Add(property);
                }
            }
        }
        
        protected override void ResetState() {
        }
        
        protected override void InitializeState() {
        }
        
        protected override void ClearState() {
            this.properties = new System.Collections.Generic.List<CustomProperty>();
        }

        public System.Collections.Generic.IList<CustomProperty> Properties {
            get {
                return this.properties;
            }
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool writeNamespace) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties", context, writeNamespace);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties", context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter writer) {
        }
        
        public override void WriteChildren(System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteProperties(writer, context);
        }
        
        public void WriteProperties(System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            if (this.properties != null) {
                foreach (CustomProperty property in this.properties) {
                    writer.Write("\n");
                    if (property != null) {
                        property.Write(writer, "property", "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties", context);
                    }
                }
            }
        }
        
        public CustomPropertyList CopyProperties() {
            CustomPropertyList copy = new CustomPropertyList();
            foreach (CustomProperty property in this.properties) {
                copy.properties.Add((CustomProperty)property.CreateCopy());
            }
            return copy;
        }
        
        public override global::RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase CloneElement() {
            return this.CopyProperties();
        }
    }
}
