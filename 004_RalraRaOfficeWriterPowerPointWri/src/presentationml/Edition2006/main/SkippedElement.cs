/*
 * Stands for an element whose content is not kept: the constructor reads through everything under
 * it and stores nothing. Its own WriteAttributes and WriteChildren write nothing, so only
 * WriteElementCore in the presentationml namespace shapes the output. It can fill both the content
 * and the extension choice slots, and its clone methods return a fresh empty instance.
 */
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
    /// <summary>
    /// An element without content of its own: its children are read past and nothing is written for them.
    /// </summary>

    internal class  SkippedElement : ElementBase, IContentChoice, IExtensionChoice, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter {
        
        
        public  SkippedElement() {
        }

        
        public  SkippedElement(XmlReader reader) : 
                base(reader) {
            
            // After a Skip the reader is already on the next node, so handled suppresses one Read.
            bool handled = false;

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
                // Elements the base class does not handle are not skipped, so the loop goes on
                // into their children and reads them node by node until the reader ends.
                if (handled == true)
                    reader.Skip();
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
        /// <summary>
        /// The explicit IElementWriter members forward to the public overrides, so a call through
        /// the interface behaves the same as a direct one.
        /// </summary>
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespace) { this.WriteElement(writer, elementName, context, declareNamespace); }

        public override void WriteElement(TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) { this.WriteElement(writer, elementName, context); }

        public override void WriteAttributes(TextWriter writer) {
        }
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(TextWriter writer) { this.WriteAttributes(writer); }

        /// <summary>
        /// No children are written, whatever the input element contained.
        /// </summary>
        public override void WriteChildren(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
        }
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) { this.WriteChildren(writer, context); }
        
        /// <summary>
        /// With no fields to copy, a new empty instance is a complete clone; both choice interfaces
        /// and CloneElement return one.
        /// </summary>
        public SkippedElement CreateEmpty() {
            SkippedElement copy = new SkippedElement();
            return copy;
        }

        IContentChoice IContentChoice.Clone() {
            return this.CreateEmpty();
        }

        IExtensionChoice IExtensionChoice.Clone() {
            return this.CreateEmpty();
        }

        public override ElementBase CloneElement() {
            return this.CreateEmpty();
        }
    }
}
