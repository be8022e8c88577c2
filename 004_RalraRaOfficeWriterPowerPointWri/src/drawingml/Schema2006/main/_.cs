/*
 * Three DrawingML element classes (non-visual properties for group shapes and for pictures, and a
 * picture fill) are read from an XmlReader into fields and written back as XML text to a
 * TextWriter. Each reading constructor takes attributes first, then walks the child elements until
 * the reader's EOF. Each recognised child gets a ReadSubtree reader, so its constructor sees only
 * that element; elements that ProcessElement claims, and unknown names, are dropped. Writing is
 * split into WriteAttributes, which emits only attributes flagged present or differing from a
 * default, and WriteChildren, which emits children in a fixed order under the DrawingML main
 * namespace. Duplicate builds a fresh instance and copies fields, duplicating each non-null child,
 * and CloneElement and IColorChoice.Clone return that copy.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using StretchProperties = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.FillToRect;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    internal partial class NonVisualGroupDrawingProps : ElementBase {
        
        /// <summary>
        /// Duplicate uses this parameterless constructor to build an empty copy before filling in
        /// its fields.
        /// </summary>
        public NonVisualGroupDrawingProps() {
        }
        
        public NonVisualGroupDrawingProps(System.Xml.XmlReader reader) : 
                base(reader) {
            // skipped records whether the previous pass called reader.Skip(). Skip already moves
            // to the next sibling, so a further Read would step past that sibling without
            // examining it.
            bool skipped = false;
            // The loop runs until the reader reports EOF. For a reader from ReadSubtree, which is
            // what this file hands to child constructors, EOF comes after the element's end tag
            // rather than at the end of the document.
            for (; (reader.EOF == false); ) {
                if ((skipped == false)) {
                    reader.Read();
                }
                skipped = false;
                // Text, whitespace, comments and end tags are passed over; only element nodes are
                // matched by name.
                if ((reader.NodeType != System.Xml.XmlNodeType.Element)) {
                    continue;
                }
                // ProcessElement gets the first look at each element. A true result means the
                // element is not parsed here, and its whole subtree is skipped.
                skipped = this.ProcessElement(reader);
                if (skipped) {
                    reader.Skip();
                }
                else {
                    // Each recognised child is given a ReadSubtree reader, advanced once with Read
                    // so it starts on the child element itself. A repeated grpSpLocks replaces the
                    // earlier one, and unrecognised names are ignored.
                    if ((reader.LocalName == "grpSpLocks")) {
                        System.Xml.XmlReader subtree = reader.ReadSubtree();
                        subtree.Read();
                        this.groupShapeLocks = new GroupLocking(subtree);
                    }
                    else {
                        if ((reader.LocalName == "extLst")) {
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            subtree.Read();
                            this.extensionList = new ExtensionList2(subtree);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// No attributes are tracked for this element, so there is no state to reset.
        /// </summary>
        protected override void ResetState() {
        }
        
        protected override void InitializeState() {
        }
        
        protected override void ClearState() {
        }
        
        /// <summary>
        /// Both overloads pass the DrawingML main namespace URI, so the element is written in that
        /// namespace whatever name the caller supplies.
        /// </summary>
        public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces) {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter writer) {
        }
        
        /// <summary>
        /// Children are written in this fixed order, grpSpLocks then extLst, whatever order they
        /// were read in.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteGroupShapeLocks(writer, context);
            this.WriteExtensionList(writer, context);
        }
        
        public void WriteGroupShapeLocks(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            // The newline is written before the null check, so an absent grpSpLocks still leaves
            // an empty line in the output.
            writer.Write("\n");
            if ((this.groupShapeLocks != null)) {
                this.groupShapeLocks.Write(writer, "grpSpLocks", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
        
        public void WriteExtensionList(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if ((this.extensionList != null)) {
                this.extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
        
        /// <summary>
        /// This hides the base Duplicate and returns a typed result. Locks are copied with
        /// CopyLocks and the extension list with its own Duplicate, and null children stay null in
        /// the copy.
        /// </summary>
        public new NonVisualGroupDrawingProps Duplicate() {
            NonVisualGroupDrawingProps copy = new NonVisualGroupDrawingProps();
            copy.groupShapeLocks = ((this.groupShapeLocks == null) 
                        ? null
                        : this.groupShapeLocks.CopyLocks());
            copy.extensionList = ((this.extensionList == null) 
                        ? null
                        : this.extensionList.Duplicate());
            return copy;
        }
        
        public override ElementBase CloneElement() {
            return this.Duplicate();
        }
    }
    
    internal partial class BlipFillProperties : ElementBase, IColorChoice, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter {
        
        public BlipFillProperties() {
        }
        
        public BlipFillProperties(System.Xml.XmlReader reader) : 
                base(reader) {
            // A missing (null) or empty dpi leaves hasDpi false. Otherwise Convert.ToUInt32 parses
            // it with the invariant culture: "300" gives 300, "-1" or "4294967296" throws
            // OverflowException, and non-digit text throws FormatException.
            string value = reader.GetAttribute("dpi", "");
            if ((value != null)) {
                if ((value.Length > 0)) {
                    this.dpi = System.Convert.ToUInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                    this.hasDpi = true;
                }
            }
            // rotWithShape goes through OnOffConverter.Parse, and its flag records that it was
            // present. WriteAttributes uses that flag to decide whether to write the attribute
            // back.
            value = reader.GetAttribute("rotWithShape", "");
            if ((value != null)) {
                if ((value.Length > 0)) {
                    this.rotWithShape = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
                    this.hasRotWithShape = true;
                }
            }
            bool skipped = false;
            // This is the same read loop as above. When ProcessElement claims an element, the
            // continue bypasses the switch after Skip has already moved to the next sibling.
            for (; (false == reader.EOF); ) {
                if ((skipped == false)) {
                    reader.Read();
                }
                skipped = false;
                if ((reader.NodeType != System.Xml.XmlNodeType.Element)) {
                    continue;
                }
                skipped = this.ProcessElement(reader);
                if (skipped) {
                    reader.Skip();
                    continue;
                }
                switch (reader.LocalName) {
                    case "blip":
                        System.Xml.XmlReader blipReader = reader.ReadSubtree();
                        blipReader.Read();
                        this.blip = new BlipReference(blipReader);
                        break;
                    case "srcRect":
                        System.Xml.XmlReader rectReader = reader.ReadSubtree();
                        rectReader.Read();
                        this.sourceRect = new TileRectangle(rectReader);
                        break;
                    // tile and stretch are alternatives, and whichever comes last sets fillMode.
                    // For input with tile followed by stretch, both objects are kept but fillMode
                    // ends as Stretch, so only stretch is written.
                    case "tile":
                        System.Xml.XmlReader tileReader = reader.ReadSubtree();
                        tileReader.Read();
                        this.tile = new TileInfo(tileReader);
                        this.fillMode = BlipFillProperties.FillKind.Tile;
                        break;
                    case "stretch":
                        System.Xml.XmlReader stretchReader = reader.ReadSubtree();
                        stretchReader.Read();
                        // StretchProperties is the alias for FillToRect declared in the using
                        // directives at the top.
                        this.stretch = new StretchProperties(stretchReader);
                        this.fillMode = BlipFillProperties.FillKind.Stretch;
                        break;
                    default:
                        break;
                }
            }
        }
        
        /// <summary>
        /// This clears both presence flags so WriteAttributes omits dpi and rotWithShape. The
        /// stored values themselves are left as they are.
        /// </summary>
        protected override void ResetState() {
            this.hasDpi = false;
            this.hasRotWithShape = false;
        }
        
        protected override void InitializeState() {
        }
        
        protected override void ClearState() {
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces) {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }
        
        /// <summary>
        /// The explicit IElementWriter members forward to the public overrides, so callers through
        /// the interface get identical output.
        /// </summary>
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool flag) {
            this.WriteElement(writer, elementName, context, flag);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteElement(writer, elementName, context);
        }
        
        /// <summary>
        /// Each attribute is written as name="value" only when its presence flag is set. A dpi of 0
        /// is still written if hasDpi is true, and a non-zero dpi is omitted if it is false.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer) {
            if (this.hasDpi) {
                writer.Write(" dpi=\"");
                ElementBase.WriteValue(writer, ((object)(this.dpi)));
                writer.Write("\"");
            }
            if (this.hasRotWithShape) {
                writer.Write(" rotWithShape=\"");
                ElementBase.WriteValue(writer, ((object)(this.rotWithShape)));
                writer.Write("\"");
            }
        }
        
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteAttributes(System.IO.TextWriter writer) {
            this.WriteAttributes(writer);
        }
        
        /// <summary>
        /// Output order is blip, then srcRect, then whichever of tile or stretch fillMode selects.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteBlip(writer, context);
            this.WriteSourceRect(writer, context);
            this.WriteTile(writer, context);
            this.WriteStretch(writer, context);
        }
        
        void RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter.WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteChildren(writer, context);
        }
        
        public void WriteBlip(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            // The newline comes before the null check, so a missing blip or srcRect still produces
            // an empty line.
            writer.Write("\n");
            if ((this.blip != null)) {
                this.blip.Write(writer, "blip", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
        
        public void WriteSourceRect(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if ((this.sourceRect != null)) {
                this.sourceRect.Write(writer, "srcRect", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
        
        public void WriteTile(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            // Unlike blip and srcRect, nothing is written here, not even the newline, unless
            // fillMode is Tile. A tile that was parsed but later superseded by stretch is never
            // output.
            if ((this.fillMode == BlipFillProperties.FillKind.Tile)) {
                writer.Write("\n");
                if ((this.tile != null)) {
                    this.tile.Write(writer, "tile", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        public void WriteStretch(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            if ((this.fillMode == BlipFillProperties.FillKind.Stretch)) {
                writer.Write("\n");
                if ((this.stretch != null)) {
                    this.stretch.Write(writer, "stretch", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        /// <summary>
        /// Attribute values are copied only when their flags are set. An unset dpi therefore keeps
        /// the new instance's default rather than the source's stored value.
        /// </summary>
        public new BlipFillProperties Duplicate() {
            BlipFillProperties copy = new BlipFillProperties();
            if ((this.hasDpi == true)) {
                copy.hasDpi = true;
                copy.dpi = this.dpi;
            }
            if ((this.hasRotWithShape == true)) {
                copy.hasRotWithShape = true;
                copy.rotWithShape = this.rotWithShape;
            }
            copy.blip = ((this.blip == null) 
                        ? null
                        : this.blip.Duplicate());
            copy.sourceRect = ((this.sourceRect == null) 
                        ? null
                        : this.sourceRect.Duplicate());
            // tile is copied through CloneState, while the other children use Duplicate or
            // CloneElement.
            copy.tile = ((this.tile == null) 
                        ? null
                        : this.tile.CloneState());
            // The cast relies on CloneElement returning a FillToRect; any other type would throw
            // InvalidCastException here.
            copy.stretch = ((this.stretch == null) 
                        ? null
                        : (RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.FillToRect)this.stretch.CloneElement());
            // fillMode is copied even when the selected child is null, so the copy decides between
            // tile and stretch output exactly as the source does.
            copy.fillMode = this.fillMode;
            return copy;
        }
        
        /// <summary>
        /// This lets a blip fill be copied when it is held as an IColorChoice; the result is the
        /// same deep copy Duplicate builds.
        /// </summary>
        IColorChoice IColorChoice.Clone() {
            return this.Duplicate();
        }
        
        public override ElementBase CloneElement() {
            return this.Duplicate();
        }
    }
    
    internal partial class NonVisualPictureProps : ElementBase {
        
        public NonVisualPictureProps() {
        }
        
        public NonVisualPictureProps(System.Xml.XmlReader reader) : 
                base(reader) {
            // A missing or empty preferRelativeResize leaves hasPreferRelativeResize false and the
            // field unchanged.
            string value = reader.GetAttribute("preferRelativeResize", "");
            if ((value != null)) {
                if ((value.Length > 0)) {
                    this.preferRelativeResize = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
                    this.hasPreferRelativeResize = true;
                }
            }
            bool skipped = false;
            for (; (reader.EOF == false); ) {
                if ((skipped == false)) {
                    reader.Read();
                }
                skipped = false;
                if ((reader.NodeType != System.Xml.XmlNodeType.Element)) {
                    continue;
                }
                skipped = this.ProcessElement(reader);
                if (skipped) {
                    reader.Skip();
                }
                else {
                    // picLocks is read as ShapeLocks3, and a repeated picLocks or extLst replaces
                    // the earlier one.
                    if ((reader.LocalName == "picLocks")) {
                        System.Xml.XmlReader subtree = reader.ReadSubtree();
                        subtree.Read();
                        this.pictureLocks = new ShapeLocks3(subtree);
                    }
                    else {
                        if ((reader.LocalName == "extLst")) {
                            System.Xml.XmlReader subtree = reader.ReadSubtree();
                            subtree.Read();
                            this.extensionList = new ExtensionList2(subtree);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// This sets the value to OnOffConverter.Parse("true"), the same value WriteAttributes
        /// compares against, so a reset element omits the attribute. It does not clear
        /// hasPreferRelativeResize.
        /// </summary>
        protected override void ResetState() {
            this.preferRelativeResize = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true");
        }
        
        protected override void InitializeState() {
        }
        
        protected override void ClearState() {
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces) {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter writer) {
            // The attribute is written when the value differs from Parse("true") or when it was
            // present in the input. A parsed true is still written back because the flag is set,
            // while the reset value with the flag false is left out.
            if ((RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.preferRelativeResize, RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true"))) 
                        || this.hasPreferRelativeResize)) {
                writer.Write(" preferRelativeResize=\"");
                ElementBase.WriteValue(writer, ((object)(this.preferRelativeResize)));
                writer.Write("\"");
            }
        }
        
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WritePictureLocks(writer, context);
            this.WriteExtensionList(writer, context);
        }
        
        public void WritePictureLocks(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if ((this.pictureLocks != null)) {
                this.pictureLocks.Write(writer, "picLocks", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
        
        public void WriteExtensionList(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if ((this.extensionList != null)) {
                this.extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
        
        public new NonVisualPictureProps Duplicate() {
            NonVisualPictureProps copy = new NonVisualPictureProps();
            // Both the value and the flag are copied unconditionally, unlike
            // BlipFillProperties.Duplicate. The copy therefore writes preferRelativeResize in
            // exactly the same cases as the source.
            copy.preferRelativeResize = this.preferRelativeResize;
            copy.hasPreferRelativeResize = this.hasPreferRelativeResize;
            copy.pictureLocks = ((this.pictureLocks == null) 
                        ? null
                        : this.pictureLocks.Duplicate());
            copy.extensionList = ((this.extensionList == null) 
                        ? null
                        : this.extensionList.Duplicate());
            return copy;
        }
        
        /// <summary>
        /// This returns the typed copy through the ElementBase signature, so callers holding only
        /// an ElementBase still get a full NonVisualPictureProps duplicate.
        /// </summary>
        public override ElementBase CloneElement() {
            return this.Duplicate();
        }
    }
}
