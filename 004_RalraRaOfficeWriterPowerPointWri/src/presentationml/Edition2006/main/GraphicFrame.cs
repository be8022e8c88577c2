/*
 * Reads and writes a graphic frame of the presentationml namespace: its non-visual properties, a
 * 2D transform, the graphic itself and an optional extension list. The constructor walks the
 * element's children and passes each recognized one, on its own subtree reader, to the matching
 * child type. WriteChildren writes the four back in a fixed order, and CloneFrame builds a copy
 * from each child's own copy method.
 */
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
    internal partial class  GraphicFrame : ElementBase {
        
        
        public  GraphicFrame() {
        }

        
        public  GraphicFrame(XmlReader reader) : 
                base(reader) {
            
            // handled stays true for the pass after a Skip, because Skip already leaves the reader
            // on the following node.
            bool handled = false;

            // Parse the contents of the topElement
            while (reader.EOF == false) 
            {
                // Read the next node, unless a skip has already moved past the last one
                if (handled == false)
                    reader.Read();
                handled = false;

                if (reader.NodeType != XmlNodeType.Element)
                    continue;

                // Elements that the base class recognizes are skipped
                handled = ProcessElement(reader);
                if (handled == true) {
                    reader.Skip();
                    continue;
                }

                // Children are matched by LocalName only, and a repeated name replaces the earlier
                // value. Any other name is not skipped, so the loop goes on through its
                // descendants node by node.
                if (reader.LocalName == "nvGraphicFramePr") {
                    // The subtree reader ends with this element, and the Read places it on the
                    // element's start tag before the child constructor runs.
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    NonVisualProperties = new NonVisualGraphicFrameProperties(subtree);
                    continue;
                }

                if (reader.LocalName == "xfrm") {
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    Transform = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Transform2D(subtree);
                    continue;
                }

                if (reader.LocalName == "graphic") {
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    Graphic = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GraphicElement2(subtree);
                    continue;
                }

                if (reader.LocalName == "extLst") {
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    ExtensionList = new ModifiableExtensionList(subtree);
                    continue;
                }
            }
        }
        
        protected override void ResetState() {
        }
        
        /// <summary>
        /// A new frame starts with non-visual properties, transform and graphic set. ExtensionList
        /// is not created here, so extLst is written only when one was read or assigned.
        /// </summary>
        protected override void InitializeState() {
            NonVisualProperties = new NonVisualGraphicFrameProperties();
            Transform = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Transform2D();
            Graphic = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GraphicElement2();
        }
        
        protected override void ClearState() {
        }
        
        /// <summary>
        /// Both overloads pass the presentationml namespace to WriteElementCore; only the first
        /// forwards a declareNamespace flag.
        /// </summary>
        public override void WriteElement(TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespace) {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespace);
        }
        
        public override void WriteElement(TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        public override void WriteAttributes(TextWriter writer) {
        }
        
        /// <summary>
        /// Output order is nvGraphicFramePr, xfrm, graphic, extLst regardless of input order, and
        /// each step writes a newline first, even for a null child.
        /// </summary>
        public override void WriteChildren(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteNonVisualProps(writer, context);
            this.WriteTransform(writer, context);
            this.WriteGraphic(writer, context);
            this.WriteExtensions(writer, context);
        }
        
        public void WriteNonVisualProps(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if (NonVisualProperties != null)
                NonVisualProperties.Write(writer, "nvGraphicFramePr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        public void WriteTransform(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if (Transform != null)
                Transform.Write(writer, "xfrm", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        public void WriteGraphic(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            // Only the graphic child is written in the drawingml namespace; the other children of
            // the frame use the presentationml one.
            if (Graphic != null)
                Graphic.Write(writer, "graphic", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        
        public void WriteExtensions(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if (ExtensionList != null)
                ExtensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        public GraphicFrame CloneFrame() {
            GraphicFrame copy = new GraphicFrame();
            // Each non-null child is copied through its type's own copy method, and a null child
            // stays null, so an absent extLst stays absent in the copy.
            copy.NonVisualProperties = (NonVisualProperties == null ? null : NonVisualProperties.CloneProperties());
            copy.Transform = (Transform == null ? null : Transform.CloneTransform());
            copy.Graphic = (Graphic == null ? null : Graphic.DeepCopy());
            copy.ExtensionList = (ExtensionList == null ? null : ExtensionList.CloneWithExtensions());
            return copy;
        }

        public override ElementBase CloneElement() {
            return this.CloneFrame();
        }
    }
}
