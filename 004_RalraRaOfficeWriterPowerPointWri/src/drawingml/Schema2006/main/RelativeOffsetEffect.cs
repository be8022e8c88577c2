/*
 * Holds the tx and ty attributes of a DrawingML element as strings, with "0%" as the reset value
 * for both. The reader constructor reads each attribute, marks whether it was present, and then
 * lets the base class process any child elements. WriteAttributes uses each value together with
 * its flag to decide whether the attribute is emitted. CloneTile copies both values and both
 * flags, so a copy makes the same decisions.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    internal partial class RelativeOffsetEffect : ElementBase, ICopyable, IElementWriter {
        public  RelativeOffsetEffect() {
        }

        public  RelativeOffsetEffect(XmlReader reader) : base(reader) {
            string value;
            // Both attributes are read before the child loop, because Read moves the reader away
            // from this element. An empty tx or ty is ignored, leaving its value untouched and its
            // flag false.
            if (((value = reader.GetAttribute("tx", "")) != null) && (value.Length > 0)) {
                TxValue = Convert.ToString(value, CultureInfo.InvariantCulture);
                HasTx = true;
            }
            if (((value = reader.GetAttribute("ty", "")) != null) && (value.Length > 0)) {
                TyValue = Convert.ToString(value, CultureInfo.InvariantCulture);
                HasTy = true;
            }
            XmlReader childReader = reader;
            bool skipped = false;
            // The skipped flag stops a second advance after Skip has already moved on. Elements
            // that are not skipped are descended into by the next Read.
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

        protected override void ResetState() {
            // "0%" is the value that WriteAttributes compares against when deciding whether an
            // attribute can be left out.
            TxValue = Convert.ToString("0%", CultureInfo.InvariantCulture);
            TyValue = Convert.ToString("0%", CultureInfo.InvariantCulture);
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

        public override void WriteAttributes(TextWriter writer) {
            // An attribute is written when its value differs from "0%" or it was present in the
            // input. For example, tx="0%" read from XML sets HasTx and is written back, while a
            // TxValue of "0%" with HasTx false is omitted. A value of "25%" is written in either
            // case.
            if ((TxValue != Convert.ToString("0%", CultureInfo.InvariantCulture)) || HasTx) {
                writer.Write(" tx=\"");
                ElementBase.WriteValue(writer, TxValue);
                writer.Write("\"");
            }
            if ((TyValue != Convert.ToString("0%", CultureInfo.InvariantCulture)) || HasTy) {
                writer.Write(" ty=\"");
                ElementBase.WriteValue(writer, TyValue);
                writer.Write("\"");
            }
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
        /// The flags are copied along with the values; without them, a copy of an explicit "0%"
        /// would lose that attribute on output.
        /// </summary>
        public  RelativeOffsetEffect CloneTile() {
            RelativeOffsetEffect copy = new RelativeOffsetEffect();
            copy.TxValue = TxValue;
            copy.HasTx = HasTx;
            copy.TyValue = TyValue;
            copy.HasTy = HasTy;
            return copy;
        }

        ICopyable ICopyable.Copy() {
            return CloneTile();
        }

        public override ElementBase CloneElement() {
            return CloneTile();
        }
    }
}
