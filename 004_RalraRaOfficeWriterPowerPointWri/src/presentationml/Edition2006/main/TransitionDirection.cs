/*
 * Reads and writes the orient and dir attributes of a PresentationML element, remembering for each
 * whether it appeared in the input so it can be written back. Values are parsed through
 * PlaceholderOrientation and DirectionConverter, the same helpers that supply the defaults in
 * ResetState and the comparison in WriteAttributes.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using System.ComponentModel.Design;
    using System.IO;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;
    internal partial class TransitionDirection : ElementBase {

        public TransitionDirection() {
        }

        public TransitionDirection(System.Xml.XmlReader reader) : 
                base(reader) {
            {
                // An absent or empty orient attribute leaves orientation untouched and
                // orientationSpecified false. A non-empty one is parsed and marked as specified.
                string value = reader.GetAttribute("orient", "");
                if (value != null) {
                    if ((value.Length > 0)) {
                        this.orientation = PlaceholderOrientation.Parse(value);
                        this.orientationSpecified = true;
                    }
                }
            }
            {
                // dir follows the same rule through DirectionConverter.
                string value = reader.GetAttribute("dir", "");
                if (value != null) {
                    if ((value.Length > 0)) {
                        this.direction = DirectionConverter.Parse(value);
                        this.directionSpecified = true;
                    }
                }
            }
            // No child content is stored. Child elements are offered to ProcessElement and skipped
            // when it claims them, and any other node is read past until the reader reaches EOF.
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

        /// <summary>
        /// Both values return to the defaults that WriteAttributes compares against.
        /// </summary>
        protected override void ResetState() {
            this.orientation = PlaceholderOrientation.GetDefault();
            this.direction = DirectionConverter.GetDefault();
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

        /// <summary>
        /// An attribute is written when its value differs from the default or was present in the
        /// input. So an orient equal to the default is kept if it was given explicitly, but omitted
        /// if it was never set.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer) {
            if ((PlaceholderOrientation.NotEqual(this.orientation, PlaceholderOrientation.GetDefault()) || this.orientationSpecified)) {
                writer.Write(" orient=\"");
                ElementBase.WriteValue(writer, this.orientation);
                writer.Write("\"");
            }
            if ((DirectionConverter.NotEqual(this.direction, DirectionConverter.GetDefault()) || this.directionSpecified)) {
                writer.Write(" dir=\"");
                ElementBase.WriteValue(writer, this.direction);
                writer.Write("\"");
            }
        }

        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
        }

        /// <summary>
        /// Copies both values and both specified flags, so the copy writes the same attributes as
        /// the original.
        /// </summary>
        public TransitionDirection CloneDirection() {
            TransitionDirection copy = new TransitionDirection();
            copy.orientation = this.orientation;
            copy.orientationSpecified = this.orientationSpecified;
            copy.direction = this.direction;
            copy.directionSpecified = this.directionSpecified;
            return copy;
        }

        public override ElementBase CloneElement() {
            return this.CloneDirection();
        }
    }
}
