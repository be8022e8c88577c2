/*
 * Reads and writes a presentationml graphic frame, which holds non-visual properties, a 2D
 * transform, a drawingml graphic and an optional extension list. Parsing offers every child
 * element to ProcessElement and skips it when that returns true. Any other child is matched by
 * local name and parsed from its own subtree reader. WriteChildren emits the four parts in a fixed
 * order, each preceded by a newline. The graphic is written under the drawingml namespace, and the
 * other parts use presentationml. CopyGraphicFrame produces the copy that CloneElement returns.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    
    
    internal partial class GraphicFrame : ElementBase {
        
        public GraphicFrame() {
        }
        
        public GraphicFrame(System.Xml.XmlReader reader) : 
                base(reader) {
            System.Xml.XmlReader xmlReader = reader;
            bool skipped = false;
            // The loop runs until the reader reports EOF; when given a subtree reader, that point
            // is the end of this frame.
            while (!xmlReader.EOF) {
                // After a Skip the reader already sits on the next node, so Read is held back for
                // one pass.
                if ((skipped == false)) {
                    xmlReader.Read();
                }
                skipped = false;
                if ((xmlReader.NodeType != System.Xml.XmlNodeType.Element)) {
                    continue;
                }
                skipped = ((ElementBase)(this)).ProcessElement(xmlReader);
                if ((skipped == true)) {
                    xmlReader.Skip();
                    continue;
                }
                // Only these four names are stored, and a repeated name overwrites the earlier
                // child.
                if ((xmlReader.LocalName == "nvGraphicFramePr")) {
                    System.Xml.XmlReader propertiesReader = xmlReader.ReadSubtree();
                    propertiesReader.Read();
                    nvGraphicFramePr = new NonVisualGraphicFrame(propertiesReader);
                }
                else if ((xmlReader.LocalName == "xfrm")) {
                    System.Xml.XmlReader transformReader = xmlReader.ReadSubtree();
                    transformReader.Read();
                    xfrm = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Transform2D(transformReader);
                }
                else if ((xmlReader.LocalName == "graphic")) {
                    System.Xml.XmlReader graphicReader = xmlReader.ReadSubtree();
                    graphicReader.Read();
                    graphic = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GraphicElement2(graphicReader);
                }
                else if ((xmlReader.LocalName == "extLst")) {
                    System.Xml.XmlReader extensionReader = xmlReader.ReadSubtree();
                    extensionReader.Read();
                    // The extension list is parsed as BuildOptions, the same object that
                    // WriteExtensionList later writes under the extLst name.
                    extLst = new BuildOptions(extensionReader);
                }
            }
        }
        
        protected override void ResetState() {
        }
        
        /// <summary>
        /// The three main parts get empty defaults, but extLst stays null, so by default no
        /// extension list is written, only its leading newline.
        /// </summary>
        protected override void InitializeState() {
            nvGraphicFramePr = new NonVisualGraphicFrame();
            xfrm = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Transform2D();
            graphic = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GraphicElement2();
        }
        
        protected override void ClearState() {
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter writer) {
        }
        
        /// <summary>
        /// The order here fixes the output order: non-visual properties, transform, graphic,
        /// extension list.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            this.WriteNonVisualProperties(writer, context);
            this.WriteTransform(writer, context);
            this.WriteGraphic(writer, context);
            this.WriteExtensionList(writer, context);
        }
        
        public void WriteNonVisualProperties(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if ((nvGraphicFramePr != null)) {
                nvGraphicFramePr.Write(writer, "nvGraphicFramePr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        public void WriteTransform(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if ((xfrm != null)) {
                xfrm.Write(writer, "xfrm", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        public void WriteGraphic(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if ((graphic != null)) {
                // This is the one child written with the drawingml namespace instead of
                // presentationml.
                graphic.Write(writer, "graphic", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
        
        public void WriteExtensionList(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context) {
            writer.Write("\n");
            if ((extLst != null)) {
                extLst.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Each part is copied through its own type's copy method, and null parts stay null.
        /// </summary>
        public GraphicFrame CopyGraphicFrame() {
            GraphicFrame copy = new GraphicFrame();
            copy.nvGraphicFramePr = ((nvGraphicFramePr == null) 
                        ? null : nvGraphicFramePr.DeepCloneGraphicFrame());
            copy.xfrm = ((xfrm == null) 
                        ? null : xfrm.CopyTransform());
            copy.graphic = ((graphic == null) 
                        ? null : graphic.CloneTyped());
            copy.extLst = ((extLst == null) 
                        ? null : extLst.Duplicate());
            return copy;
        }
        
        public override ElementBase CloneElement() {
            return this.CopyGraphicFrame();
        }
    }
}
