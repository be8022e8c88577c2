/*
 * Reads and writes an embedded-font entry of the presentationml namespace: a font description plus
 * up to four relationship references for its regular, bold, italic and bold-italic parts. The
 * constructor walks the reader's child elements and hands each recognized one, on its own subtree
 * reader, to the matching child constructor. WriteChildren writes them back in a fixed order, and
 * CloneFontStyles builds a new entry from each child's own copy method.
 */
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
    /// <summary>
    /// An embedded font entry: the font itself and the references to its regular, bold, italic
    /// and bold-italic parts.
    /// </summary>

    internal partial class  FontStyles : ElementBase {
        
        
        public  FontStyles() {
        }

        
        public  FontStyles(XmlReader reader) : 
                base(reader) {
            
            // After a Skip the reader already sits on the following node, so handled carries over
            // one pass to suppress the Read.
            bool handled = false;

            // Parse the contents of the topElement
            while (reader.EOF == false) 
            {
                // Read the next node, unless a skip has already moved past the last one
                if (handled == false)
                    reader.Read();
                handled = false;

                // Only element nodes are matched; text, whitespace and end tags are passed over.
                if (reader.NodeType != XmlNodeType.Element)
                    continue;

                // Elements that the base class recognizes are skipped
                handled = ProcessElement(reader);
                if (handled == true) {
                    reader.Skip();
                    continue;
                }

                // Names are matched by LocalName alone, with no namespace check. A repeated child
                // replaces the earlier one, and an unknown name falls through, so the loop reads
                // on into that element's content.
                if (reader.LocalName == "font") {
                    // ReadSubtree limits the child to this element, and the Read moves the new
                    // reader onto the element itself, which is where a constructor like
                    // Extension's reads attributes.
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    Font = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextFont(subtree);
                    continue;
                }

                if (reader.LocalName == "regular") {
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    Regular = new RelationshipReference(subtree);
                    continue;
                }

                if (reader.LocalName == "bold") {
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    Bold = new RelationshipReference(subtree);
                    continue;
                }

                if (reader.LocalName == "italic") {
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    Italic = new RelationshipReference(subtree);
                    continue;
                }

                if (reader.LocalName == "boldItalic") {
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    BoldItalic = new RelationshipReference(subtree);
                    continue;
                }
            }
        }
        
        protected override void ResetState() {
        }
        
        protected override void InitializeState() {
            // Gives a new FontStyles a non-null Font; the four references are not set here and are
            // written only once they hold a value.
            Font = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextFont();
        }
        
        protected override void ClearState() {
        }
        
        /// <summary>
        /// Both overloads hand the element name and the presentationml namespace to
        /// WriteElementCore; the declareNamespace flag is only passed on.
        /// </summary>
        public override void WriteElement(TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespace) {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespace);
        }
        
        public override void WriteElement(TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        public override void WriteAttributes(TextWriter writer) {
        }
        
        /// <summary>
        /// These calls fix the output order as font, regular, bold, italic, boldItalic, whatever
        /// order the children had in the input.
        /// </summary>
        public override void WriteChildren(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteFont(writer, context);
            this.WriteRegular(writer, context);
            this.WriteBold(writer, context);
            this.WriteItalic(writer, context);
            this.WriteBoldItalic(writer, context);
        }
        
        /// <summary>
        /// The newline is written even when Font is null, so a missing child still leaves an empty
        /// line; the four methods below behave the same way.
        /// </summary>
        public void WriteFont(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if (Font != null)
                Font.Write(writer, "font", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        public void WriteRegular(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if (Regular != null)
                Regular.Write(writer, "regular", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        public void WriteBold(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if (Bold != null)
                Bold.Write(writer, "bold", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        public void WriteItalic(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if (Italic != null)
                Italic.Write(writer, "italic", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        public void WriteBoldItalic(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if (BoldItalic != null)
                BoldItalic.Write(writer, "boldItalic", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        public FontStyles CloneFontStyles() {
            FontStyles copy = new FontStyles();
            // Each non-null child goes through its own type's copy method, and a null child stays
            // null in the copy rather than being given a new default.
            copy.Font = (Font == null ? null : Font.Copy());
            copy.Regular = (Regular == null ? null : Regular.CopyRelationshipReference());
            copy.Bold = (Bold == null ? null : Bold.CopyRelationshipReference());
            copy.Italic = (Italic == null ? null : Italic.CopyRelationshipReference());
            copy.BoldItalic = (BoldItalic == null ? null : BoldItalic.CopyRelationshipReference());
            return copy;
        }

        public override ElementBase CloneElement() {
            return this.CloneFontStyles();
        }
    }
}
