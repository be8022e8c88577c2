/*
 * Parses a DrawingML a:lstStyle element from an XmlReader into up to eleven optional children and
 * writes them back out as XML. The children are a default paragraph-properties block, nine
 * per-level blocks and an extension list. The XML constructor first offers each element to the
 * base class, then hands each recognized child to that child type's own constructor through a
 * subtree reader. WriteElement passes the drawingml namespace to the base WriteElementCore, and
 * WriteChildren emits each stored child in a fixed order. DeepCopy and CloneElement build a new
 * instance from per-child copies.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using F=RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    /// <summary>
    /// This class implements xsd complex type {http://schemas.openxmlformats.org/drawingml/2006/main}a:lstStyle
    /// </summary>
    internal partial class TextListStyle : ElementBase
    {
        /// <summary>
        /// Constructs a new TextListStyle instance
        /// </summary>
        public TextListStyle()
            : base() {
        }
        
        /// <summary>
        /// Constructs a new TextListStyle instance from XML
        /// </summary>
        public TextListStyle(System.Xml.XmlReader ___xmlReader)
            : base(___xmlReader) {
            // elementReader is reused for each recognized child. elementProcessed records whether
            // the previous step already moved the reader forward, so the loop does not call Read a
            // second time.
            System.Xml.XmlReader elementReader;
            bool elementProcessed = false;
            
            // The loop runs until the reader hits EOF, so the caller must pass a reader limited to
            // this element. This constructor does the same for its own children by giving them
            // ReadSubtree readers.
            while(!___xmlReader.EOF) {
                // Read is skipped only after base.ProcessElement claimed an element, because Skip
                // has then already moved the reader to the node after it.
                if (!elementProcessed) {
                    ___xmlReader.Read();
                }
                elementProcessed = false;
                // Text, whitespace, comments and end tags fall through here. elementProcessed is
                // false at this point, so the next pass reads on.
                if (___xmlReader.NodeType != XmlNodeType.Element) {
                    continue;
                }
                // The base class gets the first chance at every element. Only elements it declines
                // are matched against the child names below.
                elementProcessed = base.ProcessElement(___xmlReader);
                if (elementProcessed) {
                    // Skip moves past the whole claimed element, including its content, so none of
                    // its descendants are matched as children of this style.
                    ___xmlReader.Skip();
                }
                else if (___xmlReader.LocalName == "defPPr") {
                    // For an element no branch matches, elementProcessed stays false and nothing
                    // is skipped. The next Read therefore steps into that element's content, and
                    // the loop inspects those nodes as well.
                    elementReader = ___xmlReader.ReadSubtree();
                    // The first Read puts the subtree reader on the child's own start tag, which
                    // is where the child constructor begins. If the same child name appears twice,
                    // the later one replaces the earlier value.
                    elementReader.Read();
                    DefaultParagraphProps = new F.ParagraphProperties(elementReader);
                }
                else if (___xmlReader.LocalName == "lvl1pPr") {
                    elementReader = ___xmlReader.ReadSubtree();
                    elementReader.Read();
                    Level1Props = new F.ParagraphProperties(elementReader);
                }
                else if (___xmlReader.LocalName == "lvl2pPr") {
                    elementReader = ___xmlReader.ReadSubtree();
                    elementReader.Read();
                    Level2Props = new F.ParagraphProperties(elementReader);
                }
                else if (___xmlReader.LocalName == "lvl3pPr") {
                    elementReader = ___xmlReader.ReadSubtree();
                    elementReader.Read();
                    Level3Props = new F.ParagraphProperties(elementReader);
                }
                else if (___xmlReader.LocalName == "lvl4pPr") {
                    elementReader = ___xmlReader.ReadSubtree();
                    elementReader.Read();
                    Level4Props = new F.ParagraphProperties(elementReader);
                }
                else if (___xmlReader.LocalName == "lvl5pPr") {
                    elementReader = ___xmlReader.ReadSubtree();
                    elementReader.Read();
                    this.Level5Props = new F.ParagraphProperties(elementReader);
                }
                else if (___xmlReader.LocalName == "lvl6pPr") {
                    elementReader = ___xmlReader.ReadSubtree();
                    elementReader.Read();
                    Level6Props = new F.ParagraphProperties(elementReader);
                }
                else if (___xmlReader.LocalName == "lvl7pPr") {
                    elementReader = ___xmlReader.ReadSubtree();
                    elementReader.Read();
                    Level7Props = new F.ParagraphProperties(elementReader);
                }
                else if (___xmlReader.LocalName == "lvl8pPr") {
                    elementReader = ___xmlReader.ReadSubtree();
                    elementReader.Read();
                    Level8Props = new F.ParagraphProperties(elementReader);
                }
                else if (___xmlReader.LocalName == "lvl9pPr") {
                    elementReader = ___xmlReader.ReadSubtree();
                    elementReader.Read();
                    Level9Props = new F.ParagraphProperties(elementReader);
                }
                else if (___xmlReader.LocalName == "extLst") {
                    elementReader = ___xmlReader.ReadSubtree();
                    elementReader.Read();
                    // The extension list uses a different type (ExtensionList2) from the
                    // paragraph-property children, and DeepCopy copies it with Clone rather than
                    // CopyProperties.
                    ExtensionListProps = new F.ExtensionList2(elementReader);
                }
            }
        }
        
        /// <summary>
        /// The three state hooks required by ElementBase are left empty. This class keeps its data
        /// only in the child properties.
        /// </summary>
        protected override void ResetState() {
        }
        
        protected override void InitializeState() {
        }
        
        protected override void ClearState() {
        }
        
        /// <summary>
        /// Writes this element to a TextWriter
        /// </summary>
        public override void WriteElement(System.IO.TextWriter ___output, string elementName, WriteContext context, bool declareNamespaces) {
            // Both WriteElement overloads pass the same drawingml main namespace. They differ only
            // in whether declareNamespaces is forwarded to WriteElementCore.
            base.WriteElementCore(___output, elementName, @"http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }
        public override void WriteElement(System.IO.TextWriter ___output, string elementName, WriteContext context) {
            base.WriteElementCore(___output, elementName, @"http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        /// <summary>
        /// Writes nothing, so no attributes appear on the lstStyle start tag.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter ___output) {
        }
        /// <summary>
        /// The order of these calls sets the order of child elements in the output: defPPr, then
        /// lvl1pPr through lvl9pPr, then extLst. Reordering them changes the XML that is produced.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter ___output, WriteContext context) {
            WriteDefaultParagraphProps(___output, context);
            WriteLevel1Props(___output, context);
            WriteLevel2Props(___output, context);
            WriteLevel3Props(___output, context);
            WriteLevel4Props(___output, context);
            WriteLevel5Props(___output, context);
            WriteLevel6Props(___output, context);
            WriteLevel7Props(___output, context);
            WriteLevel8Props(___output, context);
            WriteLevel9Props(___output, context);
            WriteExtensionListProps(___output, context);
        }
        
        public void WriteDefaultParagraphProps(System.IO.TextWriter ___output, WriteContext ___indent) {
            // The newline is written before the null check, so it appears even when the child is
            // unset. With all eleven children null, WriteChildren still writes eleven newlines.
            ___output.Write("\n");
            // A null child means the element is absent, so no defPPr tag is written at all.
            if (null != DefaultParagraphProps) {
                DefaultParagraphProps.Write(___output, "defPPr", "http://schemas.openxmlformats.org/drawingml/2006/main", ___indent);
            }
        }
        public void WriteLevel1Props(System.IO.TextWriter ___output, WriteContext ___indent) {
            ___output.Write("\n");
            if (null != Level1Props) {
                Level1Props.Write(___output, "lvl1pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", ___indent);
            }
        }
        public void WriteLevel2Props(System.IO.TextWriter ___output, WriteContext ___indent) {
            ___output.Write("\n");
            if (null != Level2Props) {
                Level2Props.Write(___output, "lvl2pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", ___indent);
            }
        }
        public void WriteLevel3Props(System.IO.TextWriter ___output, WriteContext ___indent) {
            ___output.Write("\n");
            if (null != Level3Props) {
                Level3Props.Write(___output, "lvl3pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", ___indent);
            }
        }
        public void WriteLevel4Props(System.IO.TextWriter ___output, WriteContext ___indent) {
            ___output.Write("\n");
            if (null != Level4Props) {
                Level4Props.Write(___output, "lvl4pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", ___indent);
            }
        }
        public void WriteLevel5Props(System.IO.TextWriter ___output, WriteContext ___indent) {
            ___output.Write("\n");
            // Like every per-level writer, this one passes its own fixed tag name to the child's
            // Write. The name is not stored on the child, so a value moved to another level
            // property is written under that property's tag.
            if (null != this.Level5Props) {
                this.Level5Props.Write(___output, "lvl5pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", ___indent);
            }
        }
        public void WriteLevel6Props(System.IO.TextWriter ___output, WriteContext ___indent) {
            ___output.Write("\n");
            if (null != Level6Props) {
                Level6Props.Write(___output, "lvl6pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", ___indent);
            }
        }
        public void WriteLevel7Props(System.IO.TextWriter ___output, WriteContext ___indent) {
            ___output.Write("\n");
            if (null != Level7Props) {
                Level7Props.Write(___output, "lvl7pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", ___indent);
            }
        }
        public void WriteLevel8Props(System.IO.TextWriter ___output, WriteContext ___indent) {
            ___output.Write("\n");
            if (null != Level8Props) {
                Level8Props.Write(___output, "lvl8pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", ___indent);
            }
        }
        public void WriteLevel9Props(System.IO.TextWriter ___output, WriteContext ___indent) {
            ___output.Write("\n");
            if (null != Level9Props) {
                Level9Props.Write(___output, "lvl9pPr", "http://schemas.openxmlformats.org/drawingml/2006/main", ___indent);
            }
        }
        public void WriteExtensionListProps(System.IO.TextWriter ___output, WriteContext ___indent) {
            ___output.Write("\n");
            if (null != ExtensionListProps) {
                // The extension list is written last, after all nine level blocks, matching its
                // position at the end of WriteChildren.
                ExtensionListProps.Write(___output, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", ___indent);
            }
        }
        
        /// <summary>
        /// Starts from the parameterless constructor, so the copy has no base-class parsing work
        /// behind it. It then fills each non-null child from that child's own copy method and
        /// leaves null children null.
        /// </summary>
        public TextListStyle DeepCopy() {
            TextListStyle copy = new TextListStyle();
            copy.DefaultParagraphProps = DefaultParagraphProps == null ? null : DefaultParagraphProps.CopyProperties();
            copy.Level1Props = Level1Props == null ? null : Level1Props.CopyProperties();
            copy.Level2Props = Level2Props == null ? null : Level2Props.CopyProperties();
            copy.Level3Props = Level3Props == null ? null : Level3Props.CopyProperties();
            copy.Level4Props = Level4Props == null ? null : Level4Props.CopyProperties();
            copy.Level5Props = this.Level5Props == null ? null : this.Level5Props.CopyProperties();
            copy.Level6Props = Level6Props == null ? null : Level6Props.CopyProperties();
            copy.Level7Props = Level7Props == null ? null : Level7Props.CopyProperties();
            copy.Level8Props = Level8Props == null ? null : Level8Props.CopyProperties();
            copy.Level9Props = Level9Props == null ? null : Level9Props.CopyProperties();
            // The extension list is the only child copied with Clone; the ten paragraph-property
            // children use CopyProperties.
            copy.ExtensionListProps = ExtensionListProps == null ? null : ExtensionListProps.Clone();
            return copy;
        }
        
        /// <summary>
        /// Callers that hold only an ElementBase get the same result as calling DeepCopy directly.
        /// </summary>
        public override ElementBase CloneElement() {
            return DeepCopy();
        }
    }
}
