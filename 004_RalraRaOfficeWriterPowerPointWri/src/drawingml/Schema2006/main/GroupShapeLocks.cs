/*
 * Converts a group-locking element between XML and an object. The reader constructor reads seven
 * optional boolean lock attributes and an optional extLst child, and the write methods emit them
 * again in a fixed order. Each lock field is paired with a Specified flag that is set only when
 * the attribute was present and non-empty. That flag lets WriteAttributes write back an explicit
 * false while still dropping defaults nobody touched. ResetState supplies the false defaults, and
 * CloneGroupLocks copies every value, flag and the extension list into a new instance.
 */
#pragma warning disable 0162, 0219, 0414, 0693

using System;
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    /// <summary>
    /// CT_GroupLocking Type
    /// </summary>
    internal partial class GroupShapeLocks : ElementBase
    {

        /// <summary>
        /// Builds an empty instance without XML; every Specified flag stays false, so a lock is
        /// written only once its value differs from the false default.
        /// </summary>
        public GroupShapeLocks() {
        }

        /// <summary>
        /// The reader must already sit on the element itself, because the attributes are read
        /// before any Read call moves it.
        /// </summary>
        public GroupShapeLocks(XmlReader reader)
            : base(reader) {
            // GetAttribute returns null for a missing attribute, and the length check treats an
            // empty value such as noGrp="" the same way, so the field keeps its default and its
            // Specified flag stays unset.
            string s = reader.GetAttribute("noGrp", "");
            if (s != null && s.Length > 0) {
                this.noGrp = BooleanConverter.Parse(s);
                this.noGrpSpecified = true;
            }
            s = reader.GetAttribute("noUngrp", "");
            if (s != null && s.Length > 0) {
                this.noUngrp = BooleanConverter.Parse(s);
                this.noUngrpSpecified = true;
            }
            s = reader.GetAttribute("noSelect", "");
            if (s != null && s.Length > 0) {
                this.noSelect = BooleanConverter.Parse(s);
                this.noSelectSpecified = true;
            }
            s = reader.GetAttribute("noRot", "");
            if (s != null && s.Length > 0) {
                this.noRot = BooleanConverter.Parse(s);
                this.noRotSpecified = true;
            }
            s = reader.GetAttribute("noChangeAspect", "");
            if (s != null && s.Length > 0) {
                this.noChangeAspect = BooleanConverter.Parse(s);
                this.noChangeAspectSpecified = true;
            }
            s = reader.GetAttribute("noMove", "");
            if (s != null && s.Length > 0) {
                this.noMove = BooleanConverter.Parse(s);
                this.noMoveSpecified = true;
            }
            s = reader.GetAttribute("noResize", "");
            if (s != null && s.Length > 0) {
                this.noResize = BooleanConverter.Parse(s);
                this.noResizeSpecified = true;
            }

            // Walks the remaining nodes until the reader reaches EOF. Each element goes first to
            // the base class and is then matched by local name; any other node is stepped past by
            // the next Read.
            XmlReader rdr = reader;
            bool found = false;
            while (!rdr.EOF) {
                // After Skip the reader already rests on the following node, so a further Read
                // would pass over it; the flag suppresses exactly one Read in that case.
                if (!found) {
                    rdr.Read();
                }
                found = false;
                if (rdr.NodeType != XmlNodeType.Element) {
                    continue;
                }
                // Elements the base class recognizes are consumed whole by Skip, so their content
                // never reaches the name checks below.
                found = base.ProcessElement(rdr);
                if (found) {
                    rdr.Skip();
                }
                else if (rdr.LocalName == "extLst") {
                    // The subtree reader confines ExtensionList2 to this element and its
                    // descendants, and the extra Read moves it from its initial state onto the
                    // element. A second extLst replaces the first.
                    XmlReader subtree = rdr.ReadSubtree();
                    subtree.Read();
                    this.extLst = new ExtensionList2(subtree);
                }
            }
        }

        /// <summary>
        /// Resets the attributes to their defaults
        /// </summary>
        protected override void ResetState() {
            // Defaults come from the same converter that parses input, so they have the same type
            // as parsed values; the Specified flags are left untouched.
            this.noGrp = BooleanConverter.Parse("false");
            this.noUngrp = BooleanConverter.Parse("false");
            this.noSelect = BooleanConverter.Parse("false");
            this.noRot = BooleanConverter.Parse("false");
            this.noChangeAspect = BooleanConverter.Parse("false");
            this.noMove = BooleanConverter.Parse("false");
            this.noResize = BooleanConverter.Parse("false");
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
            // Written when the value differs from false or the attribute came from input. For
            // example, an absent noMove that was never changed is omitted, noMove set to true in
            // code is written, and an explicit noMove="false" read from XML is written back
            // because noMoveSpecified is true.
            if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.noGrp, BooleanConverter.Parse("false"))) || this.noGrpSpecified) {
                writer.Write(" noGrp=\"");
                ElementBase.WriteValue(writer, this.noGrp);
                writer.Write("\"");
            }
            if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.noUngrp, BooleanConverter.Parse("false"))) || this.noUngrpSpecified) {
                writer.Write(" noUngrp=\"");
                ElementBase.WriteValue(writer, this.noUngrp);
                writer.Write("\"");
            }
            if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.noSelect, BooleanConverter.Parse("false"))) || this.noSelectSpecified) {
                writer.Write(" noSelect=\"");
                ElementBase.WriteValue(writer, this.noSelect);
                writer.Write("\"");
            }
            if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.noRot, BooleanConverter.Parse("false"))) || this.noRotSpecified) {
                writer.Write(" noRot=\"");
                ElementBase.WriteValue(writer, this.noRot);
                writer.Write("\"");
            }
            if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.noChangeAspect, BooleanConverter.Parse("false"))) || this.noChangeAspectSpecified) {
                writer.Write(" noChangeAspect=\"");
                ElementBase.WriteValue(writer, this.noChangeAspect);
                writer.Write("\"");
            }
            if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.noMove, BooleanConverter.Parse("false"))) || this.noMoveSpecified) {
                writer.Write(" noMove=\"");
                ElementBase.WriteValue(writer, this.noMove);
                writer.Write("\"");
            }
            if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.noResize, BooleanConverter.Parse("false"))) || this.noResizeSpecified) {
                writer.Write(" noResize=\"");
                ElementBase.WriteValue(writer, this.noResize);
                writer.Write("\"");
            }
        }
        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
            WriteExtensionList(writer, context);
        }
        public void WriteExtensionList(TextWriter writer, WriteContext context)
        {
            // The newline is written even when there is no extension list.
            writer.Write("\n");
            if (this.extLst != null) {
                this.extLst.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        #endregion

        #region Extentions
        /// <summary>
        /// Create a deep copy of GroupLocking
        /// </summary>
        public GroupShapeLocks CloneGroupLocks()
        {
            // The Specified flags are copied along with the values, so the clone writes the same
            // attribute set as the source.
            GroupShapeLocks clone = new GroupShapeLocks();
            clone.noGrp = noGrp;
            clone.noGrpSpecified = noGrpSpecified;
            clone.noUngrp = noUngrp;
            clone.noUngrpSpecified = noUngrpSpecified;
            clone.noSelect = noSelect;
            clone.noSelectSpecified = noSelectSpecified;
            clone.noRot = noRot;
            clone.noRotSpecified = noRotSpecified;
            clone.noChangeAspect = noChangeAspect;
            clone.noChangeAspectSpecified = noChangeAspectSpecified;
            clone.noMove = noMove;
            clone.noMoveSpecified = noMoveSpecified;
            clone.noResize = noResize;
            clone.noResizeSpecified = noResizeSpecified;
            // A missing extension list stays null; otherwise the clone takes whatever extLst.Clone
            // returns.
            clone.extLst = extLst==null?null:extLst.Clone();

            return clone;
        }
        /// <summary>
        /// Create a deep copy of GroupLocking
        /// </summary>
        public override ElementBase CloneElement()
        {
            // Lets callers that hold an ElementBase get a GroupShapeLocks copy through the base
            // method.
            return CloneGroupLocks();
        }
        #endregion
    }
}
