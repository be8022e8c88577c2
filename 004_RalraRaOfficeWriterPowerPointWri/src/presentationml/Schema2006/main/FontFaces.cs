/*
 * Reads and writes a presentationml font-face entry made of one font description plus up to four
 * relationship references, one each for the regular, bold, italic and bold-italic variants. The
 * reader constructor walks the element's children and offers each one to
 * ElementBase.ProcessElement first. It parses the known names only when that call does not ask for
 * a skip. Output goes through WriteElementCore with the presentationml namespace, and
 * WriteChildren emits the five parts in a fixed order. CopyFontFaces builds the copy that
 * CloneElement hands out through the base type.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    
    
    internal partial class FontFaces : ElementBase {
        
        /// <summary>
        /// Leaves every child unset; CopyFontFaces uses it and then fills the fields itself.
        /// </summary>
        public FontFaces() {
        }
        
        public FontFaces(System.Xml.XmlReader reader) : 
                base(reader) {
            System.Xml.XmlReader xmlReader = reader;
            // skipped records that Skip has already moved the reader to the next node, so the next
            // pass must not call Read again; otherwise the node right after a skipped element
            // would be passed over unseen.
            bool skipped = false;
            while (!xmlReader.EOF) {
                if ((skipped == false)) {
                    xmlReader.Read();
                }
                skipped = false;
                // Text, whitespace and end tags are ignored; only element starts are dispatched.
                if ((xmlReader.NodeType != System.Xml.XmlNodeType.Element)) {
                    continue;
                }
                // ProcessElement gets the first claim on every element; a true result means the
                // element is dropped, and Skip jumps past its whole subtree.
                skipped = ((ElementBase)(this)).ProcessElement(xmlReader);
                if ((skipped == true)) {
                    xmlReader.Skip();
                    continue;
                }
                // Names outside this list, when not skipped, set no field.
                if ((xmlReader.LocalName == "font")) {
                    // Each known child is parsed from its own subtree reader, and Read moves that
                    // reader onto the child's start tag before the child constructor runs. The
                    // subtree reader shares position with the outer reader, so the outer loop
                    // resumes after whatever the child consumed.
                    System.Xml.XmlReader fontReader = xmlReader.ReadSubtree();
                    fontReader.Read();
                    font = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextFont(fontReader);
                }
                else if ((xmlReader.LocalName == "regular")) {
                    // regular, bold, italic and boldItalic all hold a relationship id, and a
                    // repeated name replaces the earlier value.
                    System.Xml.XmlReader regularReader = xmlReader.ReadSubtree();
                    regularReader.Read();
                    regular = new RelationshipIdAttribute(regularReader);
                }
                else if ((xmlReader.LocalName == "bold")) {
                    System.Xml.XmlReader boldReader = xmlReader.ReadSubtree();
                    boldReader.Read();
                    bold = new RelationshipIdAttribute(boldReader);
                }
                else if ((xmlReader.LocalName == "italic")) {
                    System.Xml.XmlReader italicReader = xmlReader.ReadSubtree();
                    italicReader.Read();
                    italic = new RelationshipIdAttribute(italicReader);
                }
                else if ((xmlReader.LocalName == "boldItalic")) {
                    System.Xml.XmlReader boldItalicReader = xmlReader.ReadSubtree();
                    boldItalicReader.Read();
                    boldItalic = new RelationshipIdAttribute(boldItalicReader);
                }
            }
        }
        
        protected override void ResetState() {
        }
        
        protected override void InitializeState() {
            // Only font gets an empty default; the four variant references stay null and are then
            // not written.
            font = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextFont();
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
        }
        
        /// <summary>
        /// The call order fixes the child order in the output: font, regular, bold, italic,
        /// boldItalic.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteFont(writer, context);
            this.WriteRegular(writer, context);
            this.WriteBold(writer, context);
            this.WriteItalic(writer, context);
            this.WriteBoldItalic(writer, context);
        }
        
        public void WriteFont(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            // The newline is written even when font is null, so an absent child still leaves a
            // line break in the output; the other Write methods behave the same way.
            writer.Write("\n");
            if ((font != null)) {
                font.Write(writer, "font", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        public void WriteRegular(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if ((regular != null)) {
                regular.Write(writer, "regular", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        public void WriteBold(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if ((bold != null)) {
                bold.Write(writer, "bold", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        public void WriteItalic(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if ((italic != null)) {
                italic.Write(writer, "italic", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        public void WriteBoldItalic(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if ((boldItalic != null)) {
                boldItalic.Write(writer, "boldItalic", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Each non-null child is copied through its own copy method rather than assigned directly,
        /// and a null child stays null in the copy.
        /// </summary>
        public FontFaces CopyFontFaces() {
            FontFaces copy = new FontFaces();
            copy.font = ((font == null) 
                        ? null : font.CreateCopy());
            copy.regular = ((regular == null) 
                        ? null : regular.CopyRelationshipId());
            copy.bold = ((bold == null) 
                        ? null : bold.CopyRelationshipId());
            copy.italic = ((italic == null) 
                        ? null : italic.CopyRelationshipId());
            copy.boldItalic = ((boldItalic == null) 
                        ? null : boldItalic.CopyRelationshipId());
            return copy;
        }
        
        public override ElementBase CloneElement() {
            return this.CopyFontFaces();
        }
    }
}
