/*
 * Holds the bright and contrast attributes of a DrawingML element, reads them from an XmlReader
 * and writes them back as XML text. The reader constructor takes both attributes from the current
 * element and marks each one it finds as specified. It then walks the remaining nodes, passes each
 * element to the base ProcessElement, and calls Skip on any element for which that method returns
 * true. On output, WriteElementCore is given the DrawingML main namespace. WriteAttributes then
 * writes an attribute only when the attribute differs from its "0%" default or was present in the
 * input.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    internal partial class BrightnessContrastEffect : ElementBase, ICopyable, IElementWriter {
        
        public BrightnessContrastEffect() {
        }
        
        public BrightnessContrastEffect(System.Xml.XmlReader reader) : 
                base(reader) {
            // An attribute that is missing (null) or empty leaves its field and flag as they were,
            // so the specified flag is set only when there is real text.
            string strVal;
            strVal = reader.GetAttribute("bright", "");
            if ((strVal != null)) {
                if ((strVal.Length > 0)) {
                    bright = System.Convert.ToString(strVal, System.Globalization.CultureInfo.InvariantCulture);
                    brightSpecified = true;
                }
            }
            strVal = reader.GetAttribute("contrast", "");
            if ((strVal != null)) {
                if ((strVal.Length > 0)) {
                    contrast = System.Convert.ToString(strVal, System.Globalization.CultureInfo.InvariantCulture);
                    contrastSpecified = true;
                }
            }
            System.Xml.XmlReader readerToUse = reader;
            bool skipped = false;
            while ((!(readerToUse.EOF))) {
                // Skip already moves the reader past the rejected subtree. Calling Read after it
                // as well would pass over the node that follows, which could be a sibling element.
                if ((!(skipped))) {
                    readerToUse.Read();
                }
                skipped = false;
                // Text, whitespace and end tags are ignored, and only elements go to
                // ProcessElement.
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
        /// Both fields default to the string "0%". WriteAttributes compares against this same value
        /// to decide whether to leave an attribute out.
        /// </summary>
        protected override void ResetState() {
            bright = System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture);
            contrast = System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture);
        }
        
        protected override void InitializeState() {
        }
        
        protected override void ClearState() {
        }
        
        /// <summary>
        /// Both overloads pass the fixed DrawingML main namespace URI. This one also lets the
        /// caller choose whether namespace declarations are written.
        /// </summary>
        public override void WriteElement(
                    System.IO.TextWriter writer, 
                    string name, 
                    WriteContext context, 
                    bool declareNamespaces) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }
        
        /// <summary>
        /// The explicit interface members forward to the public overrides, so both call paths write
        /// the same output.
        /// </summary>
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
            // The specified flag forces output even when the value equals the default. For
            // example, bright="0%" read from input sets brightSpecified and is written again,
            // while a "0%" that came only from ResetState is left out.
            if (((bright != System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture)) || brightSpecified)) {
                writer.Write(" bright=\"");
                WriteValue(writer, bright);
                writer.Write("\"");
            }
            if (((contrast != System.Convert.ToString("0%", System.Globalization.CultureInfo.InvariantCulture)) || contrastSpecified)) {
                writer.Write(" contrast=\"");
                WriteValue(writer, contrast);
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
        /// The copy is built with the parameterless constructor and takes each value together with
        /// its specified flag, so a copy writes the same attributes as the source.
        /// </summary>
        public BrightnessContrastEffect Copy() {
            BrightnessContrastEffect copy = new BrightnessContrastEffect();
            copy.bright = bright;
            copy.brightSpecified = brightSpecified;
            copy.contrast = contrast;
            copy.contrastSpecified = contrastSpecified;
            return copy;
        }
        
        public ICopyable CreateCopy() {
            return Copy();
        }
        
        public override ElementBase CloneElement() {
            return Copy();
        }
    }
}
