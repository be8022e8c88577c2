/*
 * Holds the hue and amt attributes of a DrawingML element, parses them from an XmlReader and
 * serializes them back as XML text. The reader constructor reads hue as an int and amt as a
 * string, setting a specified flag for each one present. It then walks the remaining nodes,
 * handing every element to the base ProcessElement and skipping those it returns true for. On
 * output, the DrawingML main namespace goes to WriteElementCore. WriteAttributes writes a value
 * only if it differs from its default (0 or "0%") or appeared in the input.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    internal partial class HueEffect : ElementBase, ICopyable, IElementWriter {
        
        public HueEffect() {
        }
        
        public HueEffect(System.Xml.XmlReader reader) : 
                base(reader) {
            string strVal;
            // Convert.ToInt32 throws FormatException for text that is not an integer and
            // OverflowException for values outside the Int32 range, so such a hue attribute ends
            // construction.
            strVal = reader.GetAttribute("hue", "");
            if ((strVal != null)) {
                if ((strVal.Length > 0)) {
                    hue = System.Convert.ToInt32(strVal, System.Globalization.CultureInfo.InvariantCulture);
                    hueSpecified = true;
                }
            }
            // The input attribute is named "amt" but is stored in the amount field, and
            // WriteAttributes writes it back under "amt".
            strVal = reader.GetAttribute("amt", "");
            if ((strVal != null)) {
                if ((strVal.Length > 0)) {
                    amount = System.Convert.ToString(strVal, System.Globalization.CultureInfo.InvariantCulture);
                    amountSpecified = true;
                }
            }
            System.Xml.XmlReader readerToUse = reader;
            bool skipped = false;
            while ((!(readerToUse.EOF))) {
                // Read is left out for one pass after Skip, because Skip has already moved the
                // reader to the next node.
                if ((!(skipped))) {
                    readerToUse.Read();
                }
                skipped = false;
                if ((readerToUse.NodeType != System.Xml.XmlNodeType.Element)) {
                    continue;
                }
                skipped = ProcessElement(readerToUse);
                if (skipped) {
                    readerToUse.Skip();
                }
            }
        }
        
        /// <summary>
        /// The defaults are 0 for hue and "0%" for amount. WriteAttributes checks against these
        /// same values.
        /// </summary>
        protected override void ResetState() {
            hue = System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture);
            amount = System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        protected override void InitializeState() {
        }
        
        protected override void ClearState() {
        }
        
        public override void WriteElement(
                    System.IO.TextWriter writer, 
                    string name, 
                    WriteContext context, 
                    bool declareNamespaces) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }
        
        void IElementWriter.WriteElement(
                    System.IO.TextWriter writer, 
                    string name, 
                    WriteContext context, 
                    bool declareNamespaces) {
            this.WriteElement(writer, name, context, declareNamespaces);
        }
        
        public override void WriteElement(
                    System.IO.TextWriter writer, 
                    string name, 
                    WriteContext context) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        
        void IElementWriter.WriteElement(
                    System.IO.TextWriter writer, 
                    string name, 
                    WriteContext context) {
            this.WriteElement(writer, name, context);
        }
        
        public override void WriteAttributes(
                    System.IO.TextWriter writer) {
            // A hue of 0 is written only when hueSpecified is true. For example, hue="0" in the
            // input is written back as hue="0", while a default 0 produces no attribute.
            if (((hue != System.Convert.ToInt32("0", System.Globalization.CultureInfo.InvariantCulture)) || hueSpecified)) {
                writer.Write(" hue=\"");
                WriteValue(writer, hue);
                writer.Write("\"");
            }
            if (((amount != System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture)) || amountSpecified)) {
                writer.Write(" amt=\"");
                WriteValue(writer, amount);
                writer.Write("\"");
            }
        }
        
        void IElementWriter.WriteAttributes(
                    System.IO.TextWriter writer) {
            this.WriteAttributes(writer);
        }
        
        /// <summary>
        /// This element has no child content, so nothing is written between its tags.
        /// </summary>
        public override void WriteChildren(
                    System.IO.TextWriter writer, 
                    WriteContext context) {
        }
        
        void IElementWriter.WriteChildren(
                    System.IO.TextWriter writer, 
                    WriteContext context) {
            this.WriteChildren(writer, context);
        }
        
        /// <summary>
        /// Each value is copied together with its specified flag, so the copy writes exactly the
        /// attributes the source would.
        /// </summary>
        public HueEffect Copy() {
            HueEffect copy = new HueEffect();
            copy.hue = hue;
            copy.hueSpecified = hueSpecified;
            copy.amount = amount;
            copy.amountSpecified = amountSpecified;
            return copy;
        }
        
        public ICopyable CreateCopy() {
            return Copy();
        }
        
        /// <summary>
        /// CloneElement and CreateCopy both return the result of Copy, typed for ElementBase and
        /// ICopyable callers.
        /// </summary>
        public override ElementBase CloneElement() {
            return Copy();
        }
    }
}
