/*
 * Holds one extension element of the presentationml namespace. The constructor keeps its uri
 * attribute and stores a child element that the base class does not recognize as raw XML in
 * Content. Writing emits the uri attribute and then that XML, through an XmlWriter laid over the
 * output TextWriter.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
    /// <summary>
    /// An extension element: its uri attribute and its other content, kept as raw XML.
    /// </summary>
    
    internal partial class  Extension : ElementBase {
        
        
        public  Extension() {
        }

        
        public  Extension(XmlReader reader) : 
                base(reader) {
            
            // GetAttribute gives null for a missing attribute; null and an empty value both leave
            // ExtensionUri and ExtensionUriSpecified unset.
            string node = reader.GetAttribute("uri", "");
            // The loop runs to the reader's end, so the reader passed in should cover only this
            // element, like the subtree readers FontStyles passes on. Content holds one element,
            // and a later unrecognized element replaces an earlier one.
            bool handled = false; 
            
            // Test to see if we have a 'uri' attribute
            if (node != null && node.Length > 0)
            {
                ExtensionUri = System.Convert.ToString(node, System.Globalization.CultureInfo.InvariantCulture);
                ExtensionUriSpecified = true;
            }

            // Parse the contents of the topElement
            while (reader.EOF == false) 
            {
                // Read the next node, unless a skip has already moved past the last one
                if (handled == false)
                    reader.Read();
                handled = false;

                if (reader.NodeType != XmlNodeType.Element)
                    continue;

                // Elements that the base class recognizes are skipped
                handled = ProcessElement(reader);
                if (handled == true) {
                    reader.Skip();
                    continue;
                }

                // Any other element is kept as raw XML
                Content = ReadAnyElement(reader);
            }
        }

        
        protected override void ResetState() {
        }
        
        protected override void InitializeState() {
        }
        
        protected override void ClearState() {
        }
        public override void WriteElement(TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespace) {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespace);
        }
        public override void WriteElement(TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        /// <summary>
        /// uri is written even when ExtensionUriSpecified is false, using ExtensionUri as it
        /// stands.
        /// </summary>
        public override void WriteAttributes(TextWriter writer) {
            writer.Write(" uri=\"");
            ElementBase.WriteValue(writer, ExtensionUri);
            writer.Write("\"");
        }
        
        public override void WriteChildren(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            // Fragment conformance with no declaration lets the raw XML go inside the element the
            // caller has already opened.
            System.Xml.XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            System.Xml.XmlWriter xmlWriter = XmlWriter.Create(writer, settings);
            if (Content != null)
                Content.WriteTo(xmlWriter);
            // Flush moves the XmlWriter's buffered output into the TextWriter before the caller
            // writes the closing tag.
            xmlWriter.Flush();
        }
        
        public Extension CloneExtension() {
            Extension copy = new Extension();
            copy.ExtensionUri = this.ExtensionUri;
            copy.ExtensionUriSpecified = this.ExtensionUriSpecified;
            // Content is assigned as it is, with no copy call, unlike the child elements in
            // CloneFontStyles.
            copy.Content = this.Content;             
            return copy;
        }

        public override ElementBase CloneElement() {
            return this.CloneExtension();
        }
    }
}
