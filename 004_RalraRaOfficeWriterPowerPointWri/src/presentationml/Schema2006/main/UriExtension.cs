/*
 * Holds an extension element identified by a uri attribute and carries its inner content as opaque
 * XML. The constructor reads uri from the start element. It then hands every child element that
 * ProcessElement does not skip to ReadAnyElement and stores the result in content. On output the
 * uri attribute is written, and content is replayed through an XmlWriter over the same TextWriter.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    
    
    internal partial class UriExtension : ElementBase {
        
        public UriExtension() {
        }
        
        public UriExtension(System.Xml.XmlReader reader) : 
                base(reader) {
            // The attribute is read before the loop moves the reader off the start tag; an absent
            // or empty uri leaves uri unset and uriSpecified false.
            string value = reader.GetAttribute("uri", "");
            if (((value != null) 
                        && (value.Length > 0))) {
                uri = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                uriSpecified = true;
            }
            System.Xml.XmlReader xmlReader = reader;
            bool skipped = false;
            while (!xmlReader.EOF) {
                if ((skipped == false)) {
                    xmlReader.Read();
                }
                skipped = false;
                if ((xmlReader.NodeType != System.Xml.XmlNodeType.Element)) {
                    continue;
                }
                skipped = ((ElementBase)(this)).ProcessElement(xmlReader);
                if ((skipped == true)) {
                    xmlReader.Skip();
                }
                else {
                    // content is overwritten for each element read here, so only the last one
                    // survives.
                    content = ((ElementBase)(this)).ReadAnyElement(xmlReader);
                }
            }
        }
        
        protected override void ResetState() {
        }
        
        protected override void InitializeState() {
        }
        
        protected override void ClearState() {
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter writer) {
            // The attribute is written whatever uriSpecified holds, and WriteValue formats the
            // value.
            writer.Write(" uri=\"");
            ElementBase.WriteValue(writer, ((object)(uri)));
            writer.Write("\"");
        }
        
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            // Fragment conformance with no XML declaration lets the content go out mid-document,
            // between the element's own tags.
            settings.ConformanceLevel = System.Xml.ConformanceLevel.Fragment;
            System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(writer, settings);
            if ((content != null)) {
                content.WriteTo(xmlWriter);
            }
            // Flush pushes any buffered output to the TextWriter before the caller writes anything
            // after the children.
            xmlWriter.Flush();
        }
        
        public UriExtension CopyUriExtension() {
            UriExtension copy = new UriExtension();
            copy.uri = uri;
            copy.uriSpecified = uriSpecified;
            // content is assigned as it is, with no copy call, so both instances refer to the same
            // object.
            copy.content = content;
            return copy;
        }
        
        public override ElementBase CloneElement() {
            return this.CopyUriExtension();
        }
    }
}
