/*
 * Reads and writes two PresentationML elements in the 2006 main namespace: a picture shape made of
 * non-visual properties, an image fill, shape properties, a style and an extension list, and a
 * slide size given by cx, cy and an optional type. Each class fills its fields from an XmlReader
 * in its reader constructor and writes them back out through its WriteAttributes and WriteChildren
 * overrides. Each also has a clone method that copies the same fields it writes. During parsing,
 * every child element is offered to ProcessElement first, and any element it claims is skipped
 * instead of being parsed here.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Globalization;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
    #pragma warning disable 1591
    internal partial class PictureShape : ElementBase {
        public PictureShape() {}
        /// <summary>
        /// Walks the reader forward one node at a time and only acts on element nodes. Each
        /// recognised child name is parsed into its own object from a subtree reader. When the same
        /// child appears twice, the later one replaces the earlier.
        /// </summary>
        public PictureShape(System.Xml.XmlReader reader) : 
                base(reader) {
            System.Xml.XmlReader current = reader;
            // After Skip the reader already sits on the next node, so this flag stops the loop
            // from calling Read again and stepping past that node.
            bool skipped = false;
            while (!current.EOF) {
                if (!skipped) {
                    current.Read();
                }
                skipped = false;
                if ((current.NodeType != System.Xml.XmlNodeType.Element)) {
                    continue;
                }
                // A true result means ProcessElement has claimed the element, so its whole subtree
                // is skipped and none of the name checks below run for it.
                skipped = this.ProcessElement(current);
                if (skipped) {
                    current.Skip();
                    continue;
                }
                if ((current.LocalName == "nvPicPr")) {
                    // ReadSubtree limits the child parser to this element, and the first Read
                    // moves that reader onto the element's own start tag so the child constructor
                    // sees its attributes. The outer reader then resumes after the element once
                    // the subtree is consumed.
                    System.Xml.XmlReader subtree = current.ReadSubtree();
                    subtree.Read();
                    nonVisualProps = new NonVisualProperties(subtree);
                }
                else if ((current.LocalName == "blipFill")) {
                    System.Xml.XmlReader subtree = current.ReadSubtree();
                    subtree.Read();
                    blipFill = new BlipFillProperties(subtree);
                }
                else if ((current.LocalName == "spPr")) {
                    System.Xml.XmlReader subtree = current.ReadSubtree();
                    subtree.Read();
                    shapeProperties = new ShapeProperties(subtree);
                }
                else if ((current.LocalName == "style")) {
                    System.Xml.XmlReader subtree = current.ReadSubtree();
                    subtree.Read();
                    style = new ShapeStyle(subtree);
                }
                else if ((current.LocalName == "extLst")) {
                    System.Xml.XmlReader subtree = current.ReadSubtree();
                    subtree.Read();
                    extensionList = new BuildOptions(subtree);
                }
            }
        }
        
        protected override void ResetState() {
        }
        
        /// <summary>
        /// Creates empty non-visual properties, fill and shape properties. It does not touch style
        /// or extensionList, so those keep whatever value they already hold.
        /// </summary>
        protected override void InitializeState() {
            nonVisualProps = new NonVisualProperties();
            blipFill = new BlipFillProperties();
            shapeProperties = new ShapeProperties();
        }
        
        protected override void ClearState() {
        }
        
        public ShapeProperties ShapeProperties {
            get {
                return shapeProperties;
            }
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context, bool declareNamespaces) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter writer) {
        }
        
        /// <summary>
        /// Writes the children in the order nvPicPr, blipFill, spPr, style, extLst. Changing the
        /// call order changes the order of the elements in the output.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
            this.WriteNonVisualProperties(writer, context);
            this.WriteBlipFill(writer, context);
            this.WriteShapeProperties(writer, context);
            this.WriteStyle(writer, context);
            this.WriteExtensionList(writer, context);
        }
        
        public void WriteNonVisualProperties(System.IO.TextWriter writer, WriteContext context) {
            // The line break is written before the null check, so all five child writers emit one
            // even when their child is absent and nothing else follows.
            writer.Write("\n");
            if ((nonVisualProps != null)) {
                nonVisualProps.Write(writer, "nvPicPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        public void WriteBlipFill(System.IO.TextWriter writer, WriteContext context) {
            writer.Write("\n");
            if ((blipFill != null)) {
                blipFill.Write(writer, "blipFill", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        public void WriteShapeProperties(System.IO.TextWriter writer, WriteContext context) {
            writer.Write("\n");
            if ((shapeProperties != null)) {
                shapeProperties.Write(writer, "spPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        public void WriteStyle(System.IO.TextWriter writer, WriteContext context) {
            writer.Write("\n");
            if ((style != null)) {
                style.Write(writer, "style", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        public void WriteExtensionList(System.IO.TextWriter writer, WriteContext context) {
            writer.Write("\n");
            if ((extensionList != null)) {
                extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Builds a new instance and copies the five child fields through their own copy methods,
        /// keeping null where the source has null. nonVisualProps is copied with CreateCopy, and
        /// the others with Duplicate.
        /// </summary>
        public PictureShape CloneShape() {
            PictureShape copy = new PictureShape();
            copy.nonVisualProps = ((nonVisualProps == null) ? null : nonVisualProps.CreateCopy());
            copy.blipFill = ((blipFill == null) ? null : blipFill.Duplicate());
            copy.shapeProperties = ((shapeProperties == null) ? null : shapeProperties.Duplicate());
            copy.style = ((style == null) ? null : style.Duplicate());
            copy.extensionList = ((extensionList == null) ? null : extensionList.Duplicate());
            return copy;
        }
        
        public override ElementBase CloneElement() {
            return this.CloneShape();
        }
    }
    
    internal partial class SlideSize : ElementBase {
        public SlideSize() {
        }
        
        public SlideSize(System.Xml.XmlReader reader) : 
                base(reader) {
            
            // An attribute that is missing or empty leaves both the value and its has-flag
            // untouched. Convert.ToInt32 throws FormatException for non-numeric text and
            // OverflowException for values outside the int range.
            System.String value = reader.GetAttribute("cx", "");
            if (((value != null) && (value.Length > 0))) {
                width = System.Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                hasWidth = true;
            }
            value = reader.GetAttribute("cy", "");
            if (((value != null) && (value.Length > 0))) {
                height = System.Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                hasHeight = true;
            }
            value = reader.GetAttribute("type", "");
            if (((value != null) && (value.Length > 0))) {
                // hasSizeType records that the type attribute was present. WriteAttributes uses it
                // to keep the attribute even when its value equals the default.
                sizeType = SizeTypes.Parse(value);
                hasSizeType = true;
            }
            // The element defines no children of its own, so this loop only moves the reader to
            // the end. Any child claimed by ProcessElement is skipped whole, and every other node
            // is simply read past.
            System.Xml.XmlReader current = reader;
            bool skipped = false;
            while (!current.EOF) {
                if (!skipped) {
                    current.Read();
                }
                skipped = false;
                if ((current.NodeType != System.Xml.XmlNodeType.Element)) {
                    continue;
                }
                skipped = this.ProcessElement(current);
                if (skipped) {
                    current.Skip();
                }
            }
        }
        
        protected override void ResetState() {
            // Sets sizeType to the default, which is the baseline WriteAttributes compares against
            // when it decides whether to emit type.
            sizeType = SizeTypes.GetDefault();
        }
        
        protected override void InitializeState() {
        }
        
        protected override void ClearState() {
        }
        
        public int Width {
            get {
                return width;
            }
        }
        
        public int Height {
            get {
                return height;
            }
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context, bool declareNamespaces) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        /// <summary>
        /// cx and cy are written unconditionally, whether or not hasWidth or hasHeight is set, so
        /// an unparsed size writes the current field values. type is written when it differs from
        /// the default or was present on input. For example, a size that was never parsed and still
        /// holds the default type omits the attribute. A size parsed from input that stated the
        /// default type explicitly still writes it, because hasSizeType is true.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer) {
            writer.Write(" cx=\"");
            ElementBase.WriteValue(writer, width);
            writer.Write("\"");
            writer.Write(" cy=\"");
            ElementBase.WriteValue(writer, height);
            writer.Write("\"");
            if ((SizeTypes.NotEqual(sizeType, SizeTypes.GetDefault()) || hasSizeType)) {
                writer.Write(" type=\"");
                ElementBase.WriteValue(writer, sizeType);
                writer.Write("\"");
            }
        }
        
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
        }
        
        /// <summary>
        /// Copies each value together with its presence flag, so the copy writes exactly the same
        /// attributes as the original, including an explicit default type.
        /// </summary>
        public SlideSize CloneSize() {
            SlideSize copy = new SlideSize();
            copy.width = this.width;
            copy.hasWidth = this.hasWidth;
            copy.height = this.height;
            copy.hasHeight = this.hasHeight;
            copy.sizeType = this.sizeType;
            copy.hasSizeType = this.hasSizeType;
            return copy;
        }
        
        public override ElementBase CloneElement() {
            return this.CloneSize();
        }
    }
    #pragma warning restore 1591
}
