/*
 * Holds a PresentationML list of control elements, each read into an OleObject and written back in
 * the same order under the control name. The reading constructor scans child elements until the
 * reader's EOF, offering each to the base class first and creating the list when the first control
 * is found. WriteChildren writes the list, and Duplicate makes a new list holding a deep copy of
 * each control.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization.Advanced;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;

    internal partial class ControlList : ElementBase {
        public ControlList() {
        }

        public ControlList(System.Xml.XmlReader reader) : 
                base(reader) {
            System.Xml.XmlReader subReader = reader;
            bool endOfSequence = false;
            while (!subReader.EOF) {
                if (!endOfSequence) {
                    subReader.Read();
                }
                endOfSequence = false;
                if ((subReader.NodeType != System.Xml.XmlNodeType.Element)) {
                    continue;
                }
                // An element the base class takes is skipped whole, and the next pass does not
                // call Read, since Skip already moved to the following node.
                endOfSequence = base.ProcessElement(subReader);
                if (endOfSequence) {
                    subReader.Skip();
                }
                else if ((subReader.LocalName == "control")) {
                    if ((this.Controls == null)) {
                        this.Controls = new System.Collections.Generic.List<OleObject>();
                    }
                    // Each control is read through its own subtree reader positioned on its start
                    // tag, so OleObject's constructor stops at the end of that control.
                    System.Xml.XmlReader elementReader = subReader.ReadSubtree();
                    elementReader.Read();
                    OleObject value = new OleObject(elementReader);
                    this.Controls.Add(value);
                }
            }
        }

        protected override void ResetState() {
        }

        protected override void InitializeState() {
        }

        protected override void ClearState() {
            // Gives Controls an empty list, with which WriteControls writes no children.
            this.Controls = new System.Collections.Generic.List<OleObject>();
        }

        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.Write(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        public override void WriteAttributes(System.IO.TextWriter writer) {
        }

        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteControls(writer, context);
        }

        public void WriteControls(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext encoder) {
            if ((this.Controls != null)) {
                foreach (OleObject item in this.Controls) {
                    // A newline precedes every entry, so a null entry produces only the newline.
                    writer.Write("\n");
                    if ((item != null)) {
                        item.Write(writer, "control", "http://schemas.openxmlformats.org/presentationml/2006/main", encoder);
                    }
                }
            }
        }

        public ControlList Duplicate() {
            ControlList o = new ControlList();
            // this.Controls is enumerated and o.Controls added to without null checks, so both
            // lists must exist here; each control is copied through DeepCopy.
            foreach (OleObject item in this.Controls) {
                o.Controls.Add(((OleObject)(item.DeepCopy())));
            }
            return o;
        }

        public override ElementBase CloneElement() {
            return this.Duplicate();
        }
    }
}
