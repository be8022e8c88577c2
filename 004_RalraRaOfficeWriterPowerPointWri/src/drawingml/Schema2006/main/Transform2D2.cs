/*
 * Converts a group transform element between XML and an object. The reader constructor reads an
 * integer rotation and two flip booleans from attributes, then builds Offset objects for off and
 * chOff and Extents objects for ext and chExt. Each attribute carries a Specified flag that is set
 * only when the attribute was present and non-empty, so an explicit default can be told apart from
 * an untouched one. WriteChildren emits the four children in the order off, ext, chOff, chExt,
 * whatever order they were read in. CloneTransform2D copies every attribute, flag and child into a
 * new instance.
 */
#pragma warning disable 0162, 0219, 0414, 0693

using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    /// <summary>
    /// CT_GroupTransform2D Type
    /// </summary>
    internal partial class Transform2D2 : ElementBase
    {

        public Transform2D2() {
        }

        public Transform2D2(XmlReader reader)
            : base(reader) {
            string s = reader.GetAttribute("rot", "");
            if (s != null && s.Length > 0) {
                // With the invariant culture, a non-numeric value throws FormatException and one
                // outside the Int32 range throws OverflowException, which aborts construction of
                // the element.
                this.rot = System.Convert.ToInt32(s, CultureInfo.InvariantCulture);
                this.rotSpecified = true;
            }
            s = reader.GetAttribute("flipH", "");
            if (s != null && s.Length > 0) {
                this.flipH = BooleanConverter.Parse(s);
                this.flipHSpecified = true;
            }
            s = reader.GetAttribute("flipV", "");
            if (s != null && s.Length > 0) {
                this.flipV = BooleanConverter.Parse(s);
                this.flipVSpecified = true;
            }

            XmlReader rdr = reader;
            bool found = false;
            // Elements the base class handles are consumed by Skip, which leaves the reader on the
            // next node, so the flag skips one Read. Other nodes are stepped past by Read.
            while (!rdr.EOF) {
                if (!found) {
                    rdr.Read();
                }
                found = false;
                if (rdr.NodeType != XmlNodeType.Element) {
                    continue;
                }
                found = base.ProcessElement(rdr);
                if (found) {
                    rdr.Skip();
                }
                else if (rdr.LocalName == "off") {
                    // Each known child gets a subtree reader confined to that element, and the
                    // extra Read positions it on the element. A repeated child replaces the
                    // earlier one.
                    XmlReader subtree = rdr.ReadSubtree();
                    subtree.Read();
                    this.off = new Offset(subtree);
                }
                else if (rdr.LocalName == "ext") {
                    XmlReader subtree = rdr.ReadSubtree();
                    subtree.Read();
                    this.ext = new Extents(subtree);
                }
                else if (rdr.LocalName == "chOff") {
                    XmlReader subtree = rdr.ReadSubtree();
                    subtree.Read();
                    this.chOff = new Offset(subtree);
                }
                else if (rdr.LocalName == "chExt") {
                    XmlReader subtree = rdr.ReadSubtree();
                    subtree.Read();
                    this.chExt = new Extents(subtree);
                }
            }
        }

        /// <summary>
        /// Resets the attributes to their defaults
        /// </summary>
        protected override void ResetState() {
            // Rotation defaults to 0 and both flips to false; WriteAttributes compares against
            // these values to decide what to omit.
            this.rot = System.Convert.ToInt32("0", CultureInfo.InvariantCulture);
            this.flipH = BooleanConverter.Parse("false");
            this.flipV = BooleanConverter.Parse("false");
        }

        protected override void InitializeState() {
        }

        protected override void ClearState() {
        }

        /// <summary>
        /// Renders the element
        /// </summary>
        /// <param name="writer">Output writer</param>
        /// <param name="name">Output name</param>
        /// <param name="context"></param>
        /// <param name="declareNamespaces"></param>
        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }
        /// <summary>
        /// Renders the element
        /// </summary>
        /// <param name="writer">Output writer</param>
        /// <param name="name">Output name</param>
        /// <param name="context"></param>
        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        #region Attributes
        public override void WriteAttributes(TextWriter writer)
        {
            // Rotation is written when it is nonzero or came from input. An absent rot stays off
            // the output, rot="0" read from XML is written back as 0 because rotSpecified is true,
            // and rot set to 90 in code is written.
            if (this.rot != System.Convert.ToInt32("0", CultureInfo.InvariantCulture) || this.rotSpecified) {
                writer.Write(" rot=\"");
                ElementBase.WriteValue(writer, this.rot);
                writer.Write("\"");
            }
            if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.flipH, BooleanConverter.Parse("false"))) || this.flipHSpecified) {
                writer.Write(" flipH=\"");
                ElementBase.WriteValue(writer, this.flipH);
                writer.Write("\"");
            }
            if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.flipV, BooleanConverter.Parse("false"))) || this.flipVSpecified) {
                writer.Write(" flipV=\"");
                ElementBase.WriteValue(writer, this.flipV);
                writer.Write("\"");
            }
        }
        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
            // This fixed sequence decides the output order of the four children.
            WriteOffset(writer, context);
            WriteExtent(writer, context);
            WriteChildOffset(writer, context);
            WriteChildExtent(writer, context);
        }

        #endregion
        #region SingleElement
        public void WriteOffset(TextWriter writer, WriteContext context)
        {
            // The newline comes before each child slot even when that child is null, so four null
            // children still produce four newlines.
            writer.Write("\n");
            if (this.off != null) {
                this.off.Write(writer, "off", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
        public void WriteExtent(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (this.ext != null) {
                this.ext.Write(writer, "ext", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
        public void WriteChildOffset(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (this.chOff != null) {
                this.chOff.Write(writer, "chOff", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
        public void WriteChildExtent(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (this.chExt != null) {
                this.chExt.Write(writer, "chExt", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        #endregion

        #region Extentions
        /// <summary>
        /// Create a deep copy of GroupTransform2D
        /// </summary>
        public Transform2D2 CloneTransform2D()
        {
            Transform2D2 clone = new Transform2D2();
            clone.rot = rot;
            // The Specified flags travel with the values, so the clone writes the same attributes
            // as the source.
            clone.rotSpecified = rotSpecified;
            clone.flipH = flipH;
            clone.flipHSpecified = flipHSpecified;
            clone.flipV = flipV;
            clone.flipVSpecified = flipVSpecified;
            // Null children stay null; otherwise each child is replaced by the result of its Copy
            // method.
            clone.off = off==null?null:off.Copy();
            clone.ext = ext==null?null:ext.Copy();
            clone.chOff = chOff==null?null:chOff.Copy();
            clone.chExt = chExt==null?null:chExt.Copy();

            return clone;
        }
        /// <summary>
        /// Create a deep copy of GroupTransform2D
        /// </summary>
        public override ElementBase CloneElement()
        {
            // Lets code that holds an ElementBase get a Transform2D2 copy through the base method.
            return CloneTransform2D();
        }
        #endregion
    }
}
