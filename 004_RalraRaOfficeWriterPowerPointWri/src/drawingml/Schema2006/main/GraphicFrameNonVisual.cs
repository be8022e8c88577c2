/*
 * Builds a graphic frame's non-visual properties from XML and writes them back out as a DrawingML
 * element with the same two optional children, a locks element and an extension list. The reader
 * constructor walks the element's children and hands each recognized one to its own type's reader
 * constructor. WriteChildren then emits the two children in a fixed order. Duplicate produces a
 * new instance by copying each non-null child.
 */
using System;
using System.Xml;
using System.IO;
using System.Xml.Schema;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    internal partial class GraphicFrameNonVisual : ElementBase {
        public GraphicFrameNonVisual() : 
                base() {
        }
        
        /// <summary>
        /// The reader is expected to sit on this element's start tag and to end at this element, so
        /// reaching EOF ends the loop once the children are consumed; only local names are
        /// compared, so a child's namespace is not checked.
        /// </summary>
        public GraphicFrameNonVisual(System.Xml.XmlReader reader) : 
                base(reader) {
            XmlReader current = reader;
            bool handled = false;
            while (!(current.EOF)) {
                // After Skip the reader already rests on the next node, so the extra Read is
                // suppressed for one iteration; otherwise one node would be lost.
                if (!(handled)) {
                    current.Read();
                }
                handled = false;
                if ((current.NodeType != XmlNodeType.Element)) {
                    continue;
                }
                // The base class gets the first chance at each child element, and a child it
                // accepts is skipped here rather than parsed again.
                handled = ProcessElement(current);
                if (handled) {
                    current.Skip();
                    continue;
                }
                if ((current.LocalName == "graphicFrameLocks")) {
                    // The subtree reader is moved onto the child's start tag before it is handed
                    // to the child constructor. A repeated child replaces the one read earlier.
                    XmlReader locksReader = current.ReadSubtree();
                    locksReader.Read();
                    graphicFrameLocks = new GraphicFrameLocks(locksReader);
                    continue;
                }
                if ((current.LocalName == "extLst")) {
                    XmlReader extLstReader = current.ReadSubtree();
                    extLstReader.Read();
                    extLst = new ExtensionList2(extLstReader);
                    continue;
                }
            }
        }
        
        protected override void ResetState() {
        }
        
        protected override void InitializeState() {
        }
        
        protected override void ClearState() {
        }
        
        public override void WriteElement(TextWriter writer, string localName, WriteContext context, System.Boolean declareNamespaces) {
            this.WriteElementCore(writer, localName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(TextWriter writer, string localName, WriteContext context) {
            this.WriteElementCore(writer, localName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        
        public override void WriteAttributes(TextWriter writer) {
        }
        
        /// <summary>
        /// The locks element is always written before the extension list, whichever order they had
        /// in the input.
        /// </summary>
        public override void WriteChildren(TextWriter writer, WriteContext context) {
            this.WriteGraphicFrameLocks(writer, context);
            this.WriteExtLst(writer, context);
        }
        
        public void WriteGraphicFrameLocks(TextWriter writer, WriteContext settings) {
            // The newline is written even when the child is null, so an instance with neither
            // child still emits two newlines.
            writer.Write("\n");
            if ((this.graphicFrameLocks == null)) {
                return;
            }
            this.graphicFrameLocks.Write(writer, "graphicFrameLocks", "http://schemas.openxmlformats.org/drawingml/2006/main", settings);
        }
        
        public void WriteExtLst(TextWriter writer, WriteContext settings) {
            writer.Write("\n");
            if ((this.extLst == null)) {
                return;
            }
            this.extLst.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", settings);
        }
        
        /// <summary>
        /// Each non-null child is copied through its own Clone, and null children stay null.
        /// </summary>
        public GraphicFrameNonVisual Duplicate() {
            GraphicFrameNonVisual clone = new GraphicFrameNonVisual();
            clone.graphicFrameLocks = ((this.graphicFrameLocks == null)?(null):(this.graphicFrameLocks.Clone()));
            clone.extLst = ((this.extLst == null)?(null):(this.extLst.Clone()));
            return clone;
        }
        
        public override ElementBase CloneElement() {
            return this.Duplicate();
        }
    }
}
