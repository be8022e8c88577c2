/*
 * Reads and writes the spokes count of a PresentationML element, an unsigned integer whose default
 * of 4 is set in ResetState. The spokesSpecified flag records whether spokes came from the input,
 * so WriteAttributes can keep it even when it equals the default.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using System.ComponentModel.Design;
    using System.IO;
    using System.Globalization;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;
    internal partial class WheelTransition : ElementBase {

        public WheelTransition() {
        }

        public WheelTransition(System.Xml.XmlReader reader) : 
                base(reader) {
            {
                // An absent or empty spokes attribute leaves the count and its flag unchanged.
                string value = reader.GetAttribute("spokes", "");
                if (value != null) {
                    if ((value.Length > 0)) {
                        // Parsed with the invariant culture. Convert.ToUInt32 throws on text that
                        // is not a whole number or lies outside 0 to 4294967295, such as "-1".
                        this.spokes = System.Convert.ToUInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                        this.spokesSpecified = true;
                    }
                }
            }
            // Child elements go to ProcessElement and are skipped when it claims them. The loop
            // runs until the reader reaches EOF.
            System.Xml.XmlReader current = reader;
            bool handled = false;
            while ((!current.EOF)) {
                if ((!handled)) {
                    current.Read();
                }
                handled = false;
                if ((current.NodeType == System.Xml.XmlNodeType.Element)) {
                    handled = this.ProcessElement(current);
                    if (handled) {
                        current.Skip();
                    }
                }
            }
        }

        protected override void ResetState() {
            // Default: 4
            this.spokes = System.Convert.ToUInt32("4", System.Globalization.CultureInfo.InvariantCulture);
        }

        protected override void InitializeState() {
        }

        protected override void ClearState() {
        }

        public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context, bool declareNamespaces) {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(System.IO.TextWriter writer, string elementName, WriteContext context) {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        public override void WriteAttributes(System.IO.TextWriter writer) {
            // Example: input spokes="4" sets the flag, so spokes="4" is written back. With no
            // spokes attribute and the value still at 4, nothing is written. A value of 8 is
            // written either way.
            if (((this.spokes != System.Convert.ToUInt32("4", System.Globalization.CultureInfo.InvariantCulture)) || this.spokesSpecified)) {
                writer.Write(" spokes=\"");
                ElementBase.WriteValue(writer, this.spokes);
                writer.Write("\"");
            }
        }

        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
        }

        /// <summary>
        /// Copies the count and its flag together so the copy writes the same spokes attribute.
        /// </summary>
        public WheelTransition CloneSpokes() {
            WheelTransition copy = new WheelTransition();
            copy.spokes = this.spokes;
            copy.spokesSpecified = this.spokesSpecified;
            return copy;
        }

        public override ElementBase CloneElement() {
            return this.CloneSpokes();
        }
    }
}
