/*
 * Represents a DrawingML element whose only data is a ref attribute. The reader constructor
 * captures ref, records whether it was present, and lets the base class handle any child elements.
 * WriteAttributes emits ref when the element is written under the DrawingML main namespace, and
 * there is no child content. CloneTyped copies the reference together with its presence flag.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    internal partial class GenericEffect : ElementBase, ICopyable, IElementWriter {
        public  GenericEffect() {
        }

        public  GenericEffect(XmlReader reader) : base(reader) {
            string value;
            // Attributes must be read before the child loop, because Read moves the reader off
            // this element. An empty ref is treated as absent, so HasReference stays false.
            if (((value = reader.GetAttribute("ref", "")) != null) && (value.Length > 0)) {
                this.Reference = Convert.ToString(value, CultureInfo.InvariantCulture);
                this.HasReference = true;
            }
            {
                XmlReader childReader = reader;
                bool skipped = false;
                // When ProcessElement returns false nothing is skipped, so the next Read descends
                // into that element and its own child elements are offered to ProcessElement too.
                while (childReader.EOF == false) {
                    if (skipped == false) {
                        childReader.Read();
                    }
                    skipped = false;
                    if (childReader.NodeType == XmlNodeType.Element) {
                        skipped = this.ProcessElement(childReader);
                        if (skipped == true) {
                            childReader.Skip();
                        }
                    }
                }
            }
        }

        protected override void ResetState() {
        }

        protected override void InitializeState() {
        }

        protected override void ClearState() {
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }

        void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context, bool flag) {
            this.WriteElement(writer, name, context, flag);
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context) {
            this.WriteElement(writer, name, context);
        }

        /// <summary>
        /// The ref attribute is written without checking HasReference, so an element read without
        /// ref still gets a ref attribute carrying whatever Reference holds.
        /// </summary>
        public override void WriteAttributes(TextWriter writer) {
            writer.Write(" ref=\"");
            ElementBase.WriteValue(writer, Reference);
            writer.Write("\"");
        }

        void IElementWriter.WriteAttributes(TextWriter writer) {
            this.WriteAttributes(writer);
        }

        public override void WriteChildren(TextWriter writer, WriteContext context) {
        }

        void IElementWriter.WriteChildren(TextWriter writer, WriteContext context) {
            this.WriteChildren(writer, context);
        }

        /// <summary>
        /// The copy carries both the value and the presence flag, so it reports HasReference the
        /// same way as the source.
        /// </summary>
        public  GenericEffect CloneTyped() {
            GenericEffect copy = new GenericEffect();
            copy.Reference = Reference;
            copy.HasReference = HasReference;
            return copy;
        }

        ICopyable ICopyable.Copy() {
            return CloneTyped();
        }

        public override ElementBase CloneElement() {
            return CloneTyped();
        }
    }
}
