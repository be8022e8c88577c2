/*
 * Reads a DrawingML backdrop element (an anchor point, normal and up vectors, and an optional
 * extension list) into child objects and writes it back under the DrawingML 2006 main namespace.
 * The reading constructor walks the source reader and gives each recognized child element its own
 * subtree reader, so each child parses only its own markup. Writing emits the four children in a
 * fixed order, and Copy deep-copies every child that is present.
 */
using System;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class Backdrop : ElementBase
    {
        public Backdrop() : base()
        {
        }

        /// <summary>
        /// Reads until the source reader reaches EOF. Pass a reader bounded to this element, such
        /// as one from ReadSubtree, or the loop runs on through the rest of the document.
        /// </summary>
        public Backdrop(XmlReader source) : base(source)
        {
            XmlReader reader = source;
            Boolean skipped = false;
            while (!(reader.EOF)) {
                // When ProcessElement asked for a skip, Skip has already moved the reader to the
                // next node, so reading again here would pass over a sibling without processing
                // it.
                if (!skipped)
                    reader.Read();
                skipped = false;
                if (reader.NodeType != XmlNodeType.Element)
                    continue;
                skipped = ProcessElement(reader);
                if (skipped) {
                    reader.Skip();
                    continue;
                }
                if (reader.LocalName == "anchor") {
                    // The extra Read moves the fresh subtree reader onto the anchor start element,
                    // so Point3D can read its x, y and z attributes before walking the rest.
                    XmlReader anchorReader = reader.ReadSubtree();
                    anchorReader.Read();
                    anchor = new Point3D(anchorReader);
                }
                else if (reader.LocalName == "norm") {
                    XmlReader normReader = reader.ReadSubtree();
                    normReader.Read();
                    norm = new Vector3D(normReader);
                }
                else if (reader.LocalName == "up") {
                    XmlReader upReader = reader.ReadSubtree();
                    upReader.Read();
                    up = new Vector3D(upReader);
                }
                else if (reader.LocalName == "extLst") {
                    XmlReader extLstReader = reader.ReadSubtree();
                    extLstReader.Read();
                    extLst = new ExtensionList2(extLstReader);
                }
            }
        }

        protected override void ResetState()
        {
        }

        /// <summary>
        /// Gives anchor, norm and up fresh empty instances and leaves extLst as it was.
        /// </summary>
        protected override void InitializeState()
        {
            anchor = new Point3D();
            norm = new Vector3D();
            up = new Vector3D();
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context, Boolean isRoot)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, isRoot);
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public override void WriteAttributes(TextWriter writer)
        {
        }

        /// <summary>
        /// Emits the children in the order anchor, norm, up, extLst, which is the sequence the
        /// DrawingML schema defines for a backdrop. Reordering these calls would produce markup out
        /// of schema order.
        /// </summary>
        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
            this.WriteAnchor(writer, context);
            this.WriteNorm(writer, context);
            this.WriteUp(writer, context);
            this.WriteExtLst(writer, context);
        }

        public void WriteAnchor(TextWriter writer, WriteContext context)
        {
            // The newline is written even when anchor is null, so a missing child still leaves an
            // empty line.
            writer.Write("\n");
            if (anchor != null)
                anchor.Write(writer, "anchor", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public void WriteNorm(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (norm != null)
                norm.Write(writer, "norm", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public void WriteUp(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (up != null)
                up.Write(writer, "up", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public void WriteExtLst(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (extLst != null)
                extLst.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        /// <summary>
        /// Each present child is copied through its own Copy or Clone, so the copy shares no child
        /// objects with this instance. A null child stays null.
        /// </summary>
        public Backdrop Copy()
        {
            Backdrop copy = new Backdrop();
            copy.anchor = anchor == null ? null : anchor.Copy();
            copy.norm = norm == null ? null : norm.Copy();
            copy.up = up == null ? null : up.Copy();
            copy.extLst = extLst == null ? null : extLst.Clone();
            return copy;
        }

        public override ElementBase CloneElement()
        {
            return Copy();
        }
    }
}
