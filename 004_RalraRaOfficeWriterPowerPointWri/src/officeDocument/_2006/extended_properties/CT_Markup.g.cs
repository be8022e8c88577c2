namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.extended_properties {
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    using System.IO;
    
    
    
    internal partial class BlobElement : global::RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase {
        
        public BlobElement() {
        }
        
        public BlobElement(System.Xml.XmlReader reader) : base(reader) {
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
                else if (reader.LocalName == "blob") {
                    this.blob = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    advanced = true;
                }
            }
        }
        
        protected override void ResetState() {
        }
        
        protected override void InitializeState() {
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
            this.WriteBlob(writer, context);
        }
        
        public void WriteBlob(System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            if (this.blob != null) {
                global::RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteSimpleElement(writer, context, "blob", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", (object)this.blob);
            }
        }
        
        public BlobElement CopyBlob() {
            BlobElement copy = new BlobElement();
            copy.blob = this.blob;
            return copy;
        }
        
        public override global::RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase CloneElement() {
            return this.CopyBlob();
        }
        
    }
    
}
