/*
 * Maps PresentationML custom show, handout and notes master references, presentation direction and
 * slide list elements to objects that parse themselves from an XmlReader and write themselves back
 * as XML text. Each reading constructor expects a reader already on its own start element. It
 * reads the attributes first, then walks forward to EOF, so it is meant for a subtree reader. A
 * recognised child such as sldLst, extLst or sld is handed to its own class through ReadSubtree.
 * Writing passes the element name and the PresentationML main namespace to WriteElementCore, while
 * WriteAttributes and WriteChildren emit the attribute text and nested elements. Clone builds a
 * fresh instance, copies fields and calls Clone or Copy on child objects instead of sharing the
 * references.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
    internal partial class CustomShow : ElementBase {
        public CustomShow() {}

        /// <summary>
        /// Attributes must be read here, before the loop's first Read moves off the custom show
        /// start element the reader is expected to sit on.
        /// </summary>
        public CustomShow(System.Xml.XmlReader reader) : base(reader) {

            // GetAttribute returns null when the attribute is absent; an empty value is treated
            // the same way, leaving the Specified flag false.
            string value = reader.GetAttribute("name", "");
            if (value != null && value.Length > 0) {
                showName = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                showNameSpecified = true;
            }
            value = reader.GetAttribute("id", "");
            if (value != null && value.Length > 0) {
                // Invariant-culture UInt32 parsing: "12" gives 12, while a negative, non-numeric
                // or too large value throws instead of being ignored.
                showId = System.Convert.ToUInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                showIdSpecified = true;
            }
            // skipped records that Skip already moved the reader onto the next node, so the next
            // pass must examine that node without calling Read, or it would be passed over.
            System.Xml.XmlReader current = reader; bool skipped = false;
            while (!current.EOF) {
                if (!skipped) current.Read();
                skipped = false;
                // Only element nodes are examined; text, whitespace and end tags just advance the
                // loop.
                if (current.NodeType != System.Xml.XmlNodeType.Element) continue;
                // An element the base ProcessElement claims by returning true is skipped together
                // with all of its content.
                skipped = ProcessElement(current);
                if (skipped) {
                    current.Skip();
                    continue;
                }
                // An element that matches neither name and is not skipped is read into on the next
                // pass, so a nested sldLst or extLst would still be picked up.
                if (current.LocalName == "sldLst") {
                    // ReadSubtree limits the child parser to sldLst and its descendants; the extra
                    // Read puts that reader on the sldLst start element, where the SlideList
                    // constructor expects it.
                    System.Xml.XmlReader subtree = current.ReadSubtree();
                    subtree.Read();
                    slideList = new SlideList(subtree);
                } else if (current.LocalName == "extLst") {
                    System.Xml.XmlReader subtree = current.ReadSubtree();
                    subtree.Read();
                    extensionList = new ExtensionList(subtree);
                }
            }
        }
        protected override void ResetState() {}
        /// <summary>
        /// Gives slideList an empty SlideList, so WriteSlideList has an object to write rather than
        /// skipping the element.
        /// </summary>
        protected override void InitializeState() {

            slideList = new SlideList();}
        protected override void ClearState() {}

        public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, bool declareNamespaces) {
            WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context) {
            WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        /// <summary>
        /// Both attributes are written whatever showNameSpecified and showIdSpecified hold.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer) {
            writer.Write(" name=\"");
            ElementBase.WriteValue(writer, (object)showName);
            writer.Write("\"");
            writer.Write(" id=\"");
            ElementBase.WriteValue(writer, (object)showId);
            writer.Write("\"");
        }
        /// <summary>
        /// Child order is sldLst then extLst; a newline is written for each slot even when that
        /// child is null and nothing follows it.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
            WriteSlideList(writer, context);
            WriteExtensionList(writer, context);
        }
        public void WriteSlideList(System.IO.TextWriter writer, WriteContext context) {
            writer.Write("\n");
            if (slideList != null)
                slideList.Write(writer, "sldLst", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        public void WriteExtensionList(System.IO.TextWriter writer, WriteContext context) {
            writer.Write("\n");
            if (extensionList != null)
                extensionList.Write(writer, "extLst", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        /// <summary>
        /// Attributes and flags are copied by value and both children are cloned, so the copy gets
        /// its own SlideList object rather than this show's.
        /// </summary>
        public CustomShow Clone() {
            var copy = new CustomShow();
            copy.showName = showName; copy.showNameSpecified = showNameSpecified; copy.showId = showId; copy.showIdSpecified = showIdSpecified; copy.slideList = slideList == null ? null : slideList.Clone(); copy.extensionList = extensionList == null ? null : extensionList.Clone(); return copy;}
        public override ElementBase CloneElement() {
            return Clone();
        }
    }
    internal partial class HandoutMasterRef : ElementBase {
        public HandoutMasterRef() {}

        /// <summary>
        /// The relationship id is looked up by the relationships namespace URI, not by prefix, so
        /// any prefix bound to that URI is accepted.
        /// </summary>
        public HandoutMasterRef(System.Xml.XmlReader reader) : base(reader) {

            string value = reader.GetAttribute("id", @"http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            if (value != null && value.Length > 0) {
                relationshipId = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                relationshipIdSpecified = true;
            }
            // No child elements are kept: each element is either claimed by ProcessElement and
            // skipped, or read into, so its descendants are also offered to ProcessElement.
            System.Xml.XmlReader current = reader; bool skipped = false;
            while (!current.EOF) {
                if (!skipped) current.Read();
                skipped = false;
                if (current.NodeType != System.Xml.XmlNodeType.Element) continue;
                skipped = ProcessElement(current);
                if (skipped) current.Skip();
            }
        }
        protected override void ResetState() {}
        protected override void InitializeState() {}
        protected override void ClearState() {}

        public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, bool declareNamespaces) {
            WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context) {
            WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        /// <summary>
        /// Output always uses the r prefix, so the written attribute only resolves where r is bound
        /// to the relationships namespace; it is written even when relationshipIdSpecified is
        /// false.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer) {
            writer.Write(" r:id=\"");
            ElementBase.WriteValue(writer, (object)relationshipId);
            writer.Write("\"");
        }
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {}
        /// <summary>
        /// Only the id and its flag exist to copy; this element has no children.
        /// </summary>
        public HandoutMasterRef Clone() {
            var copy = new HandoutMasterRef();
            copy.relationshipId = relationshipId; copy.relationshipIdSpecified = relationshipIdSpecified; return copy;}
        public override ElementBase CloneElement() {
            return Clone();
        }
    }
    internal partial class NotesMasterRef : ElementBase {
        public NotesMasterRef() {}

        public NotesMasterRef(System.Xml.XmlReader reader) : base(reader) {

            // Read by namespace URI as in HandoutMasterRef; an empty value leaves
            // relationshipIdSpecified false.
            string value = reader.GetAttribute("id", @"http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            if (value != null && value.Length > 0) {
                relationshipId = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                relationshipIdSpecified = true;
            }
            // Child elements are either skipped through ProcessElement or descended into; none is
            // stored.
            System.Xml.XmlReader current = reader; bool skipped = false;
            while (!current.EOF) {
                if (!skipped) current.Read();
                skipped = false;
                if (current.NodeType != System.Xml.XmlNodeType.Element) continue;
                skipped = ProcessElement(current);
                if (skipped) current.Skip();
            }
        }
        protected override void ResetState() {}
        protected override void InitializeState() {}
        protected override void ClearState() {}

        public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, bool declareNamespaces) {
            WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context) {
            WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        /// <summary>
        /// Written with the r prefix whatever relationshipIdSpecified holds.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer) {
            writer.Write(" r:id=\"");
            ElementBase.WriteValue(writer, (object)relationshipId);
            writer.Write("\"");
        }
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {}
        public NotesMasterRef Clone() {
            var copy = new NotesMasterRef();
            copy.relationshipId = relationshipId; copy.relationshipIdSpecified = relationshipIdSpecified; return copy;}
        public override ElementBase CloneElement() {
            return Clone();
        }
    }
    internal partial class PresentationDirection : ElementBase {
        public PresentationDirection() {}

        public PresentationDirection(System.Xml.XmlReader reader) : base(reader) {

            string value = reader.GetAttribute("dir", "");
            if (value != null && value.Length > 0) {
                // ValueHelper.Parse turns the attribute text into the direction value; setting
                // directionSpecified then forces it to be written back even if it equals the
                // default.
                direction = ValueHelper.Parse(value);
                directionSpecified = true;
            }
            System.Xml.XmlReader current = reader; bool skipped = false;
            while (!current.EOF) {
                if (!skipped) current.Read();
                skipped = false;
                if (current.NodeType != System.Xml.XmlNodeType.Element) continue;
                skipped = ProcessElement(current);
                if (skipped) current.Skip();
            }
        }
        protected override void ResetState() {

            // Puts direction back to ValueHelper's default, the same value WriteAttributes
            // compares against.
            direction = ValueHelper.GetDefault();}
        protected override void InitializeState() {}
        protected override void ClearState() {}

        public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, bool declareNamespaces) {
            WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context) {
            WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        public override void WriteAttributes(System.IO.TextWriter writer) {
            // dir is left out only when direction equals the default and was not read from input;
            // an explicit default value read from the file is therefore still written back.
            if (ValueHelper.NotEqual(direction, ValueHelper.GetDefault()) || directionSpecified) {
                writer.Write(" dir=\"");
                ElementBase.WriteValue(writer, (object)direction);
                writer.Write("\"");
            }
        }
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {}
        public PresentationDirection Clone() {
            var copy = new PresentationDirection();
            copy.direction = direction; copy.directionSpecified = directionSpecified; return copy;}
        public override ElementBase CloneElement() {
            return Clone();
        }
    }
    internal partial class SlideList : ElementBase {
        public SlideList() {}

        /// <summary>
        /// The reader must sit on the sldLst start element; each sld child becomes one
        /// RelationReference, kept in document order.
        /// </summary>
        public SlideList(System.Xml.XmlReader reader) : base(reader) {

            System.Xml.XmlReader current = reader; bool skipped = false;
            while (!current.EOF) {
                if (!skipped) current.Read();
                skipped = false;
                if (current.NodeType != System.Xml.XmlNodeType.Element) continue;
                skipped = ProcessElement(current);
                if (skipped) {
                    current.Skip();
                    continue;
                }
                if (current.LocalName == "sld") {
                    // If slides is still null at the first sld, a list is created here; otherwise
                    // entries are appended to the list already present.
                    if (slides == null) slides = new System.Collections.Generic.List<RelationReference>();
                    // The subtree wraps the same underlying reader, so whatever RelationReference
                    // consumes is consumed from current too.
                    System.Xml.XmlReader subtree = current.ReadSubtree();
                    subtree.Read();
                    RelationReference slide = new RelationReference(subtree);
                    slides.Add(slide);
                }
            }
        }
        protected override void ResetState() {}
        protected override void InitializeState() {}
        protected override void ClearState() {

            // Replaces slides with a fresh empty list, dropping any previous entries.
            slides = new System.Collections.Generic.List<RelationReference>();}

        public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, bool declareNamespaces) {
            WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context) {
            WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        public override void WriteAttributes(System.IO.TextWriter writer) {}
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
            WriteSlides(writer, context);
        }
        /// <summary>
        /// A null list writes nothing; each entry gets a leading newline, and a null entry leaves
        /// only that newline.
        /// </summary>
        public void WriteSlides(System.IO.TextWriter writer, WriteContext context) {
            if (slides == null) return;
            foreach (var slide in slides) {
                writer.Write("\n");
                if (slide != null)
                    slide.Write(writer, "sld", @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        /// <summary>
        /// Each slide reference is copied through Copy and cast back into the copy's own list; this
        /// loop needs slides to be a non-null list both on this instance and on the newly built
        /// one.
        /// </summary>
        public SlideList Clone() {
            var copy = new SlideList();
            foreach (var slide in slides) {copy.slides.Add((RelationReference)slide.Copy());}return copy;}
        public override ElementBase CloneElement() {
            return Clone();
        }
    }
}
