namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    /// <summary>
    /// Original Schema: nvGraphicFramePr
    /// Schema description for CT_GraphicalObjectFrameNonVisual as defined in 
    /// 'http://schemas.openxmlformats.org/presentationml/2006/main'.
    /// </summary>
    internal partial class NonVisualGraphicFrameProperties : 
        RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase
    {
        
        public NonVisualGraphicFrameProperties()
        {
        }
        
        /// <summary>
        /// Reads and initializes the class from an xml file.
        /// </summary>
        /// <param name="reader">The xml reader.</param>
        public NonVisualGraphicFrameProperties(
                System.Xml.XmlReader reader) : 
                base(reader)
        {
            System.Xml.XmlReader xml = reader;
            // Set after a Skip, so the next pass does not call Read; Skip already moved the reader
            // to the next sibling, and a Read would step over it.
            bool skipped = false;
            // Loops until the reader is exhausted. The reader is expected to be scoped to this
            // element's subtree, so EOF marks the end of this element rather than of the whole
            // document.
            while (!xml.EOF)
            {
                if (!skipped)
                {
                    xml.Read();
                }
                skipped = false;
                // End tags, text and whitespace between children are passed over. Only start
                // elements are matched by local name.
                if ((xml.NodeType != System.Xml.XmlNodeType.Element))
                {
                    continue;
                }
                // Elements the base class rejects are skipped whole, together with their children,
                // so nothing from them reaches the fields below.
                skipped = this.ProcessElement(xml);
                if (skipped)
                {
                    xml.Skip();
                }
                else if ((xml.LocalName == "cNvPr"))
                {
                    // Each child gets its own subtree reader, so its constructor's loop ends at
                    // that child's end tag. The Read moves the new reader onto the child's start
                    // tag before the child parses it.
                    System.Xml.XmlReader subtree = xml.ReadSubtree();
                    subtree.Read();
                    // Matching is by local name only, so a cNvPr in any namespace fills this
                    // field. A repeated cNvPr replaces the earlier one, and the last one wins.
                    nonVisualDrawingProps = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProps(subtree);
                }
                else if ((xml.LocalName == "cNvGraphicFramePr"))
                {
                    System.Xml.XmlReader subtree = xml.ReadSubtree();
                    subtree.Read();
                    graphicFrameProps = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GraphicFrameNonVisual(subtree);
                }
                else if ((xml.LocalName == "nvPr"))
                {
                    System.Xml.XmlReader subtree = xml.ReadSubtree();
                    subtree.Read();
                    nonVisualProps = new ApplicationNonVisualProperties(subtree);
                }
            }
        }
        
        /// <summary>
        /// Any pre initialization code you want can go here
        /// </summary>
        protected override void ResetState()
        {
        }
        
        /// <summary>
        /// It is very important that any and all complex objects be initialized 
        /// here so that you don't have to check for null references 
        /// throughout the code that uses this class.
        /// </summary>
        protected override void InitializeState()
        {
            // These defaults make a new instance write all three children. The read constructor
            // replaces whichever of them appear in the input.
            nonVisualDrawingProps = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProps();
            graphicFrameProps = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.GraphicFrameNonVisual();
            nonVisualProps = new ApplicationNonVisualProperties();
        }
        
        /// <summary>
        /// Any post initialization code you want can go here
        /// </summary>
        protected override void ClearState()
        {
        }
        
        /// <summary>
        /// Writes out the element in the presentationml namespace.
        /// </summary>
        /// <param name="writer">Text writer to write XML out to.</param>
        /// <param name="name">Namespace prefix to use.</param>
        /// <param name="context">The context used while writing.</param>
        /// <param name="declareNamespaces">In some instances it is nesesary for this parameter to be used when
        /// there are no attributes written out, in order to prevent the addition of a newline</param>
        public override void WriteElement(
                System.IO.TextWriter writer, 
                string name, 
                RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, 
                bool declareNamespaces)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }
        
        /// <summary>
        /// Writes out the element in the presentationml namespace.
        /// </summary>
        /// <param name="writer">Text writer to write XML out to.</param>
        /// <param name="name">Namespace prefix to use.</param>
        /// <param name="context">The context used while writing.</param>
        public override void WriteElement(
                System.IO.TextWriter writer, 
                string name, 
                RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        /// <summary>
        /// Writes out the element's attributes.
        /// </summary>
        /// <param name="writer">Text writer to write XML out to.</param>
        public override void WriteAttributes(
                System.IO.TextWriter writer)
        {
        }
        
        /// <summary>
        /// Writes out required and optional child elements.
        /// </summary>
        /// <param name="writer">Text writer to write XML out to.</param>
        /// <param name="context">The context used while writing.</param>
        public override void WriteChildren(
                System.IO.TextWriter writer, 
                RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            // This order is the schema sequence cNvPr, cNvGraphicFramePr, nvPr. Changing it writes
            // children out of sequence.
            this.WriteDrawingProps(writer, context);
            this.WriteGraphicFrameProps(writer, context);
            this.WriteNonVisualProps(writer, context);
        }
        
        /// <summary>
        /// Writes out xml for object/element cNvPr.
        /// </summary>
        public void WriteDrawingProps(
                System.IO.TextWriter writer, 
                RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            // The newline is written even when the child is null, so an empty slot still leaves a
            // blank line in the output.
            writer.Write("\n");
            if ((nonVisualDrawingProps != null))
            {
                nonVisualDrawingProps.Write(writer, "cNvPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Writes out xml for object/element cNvGraphicFramePr.
        /// </summary>
        public void WriteGraphicFrameProps(
                System.IO.TextWriter writer, 
                RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((graphicFrameProps != null))
            {
                graphicFrameProps.Write(writer, "cNvGraphicFramePr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Writes out xml for object/element nvPr.
        /// </summary>
        public void WriteNonVisualProps(
                System.IO.TextWriter writer, 
                RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((nonVisualProps != null))
            {
                nonVisualProps.Write(writer, "nvPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Returns a copy of the object the method was intoked from.
        /// </summary>
        public NonVisualGraphicFrameProperties CloneProperties()
        {
            // Every child is copied through its own clone method, so the copy shares no child
            // objects with this instance. A null child stays null.
            NonVisualGraphicFrameProperties copy = new NonVisualGraphicFrameProperties();
            copy.nonVisualDrawingProps = (nonVisualDrawingProps == null ? null : nonVisualDrawingProps.CloneDrawingProps());
            copy.graphicFrameProps = (graphicFrameProps == null ? null : graphicFrameProps.Duplicate());
            copy.nonVisualProps = (nonVisualProps == null ? null : nonVisualProps.Clone());
            return copy;
        }
        
        /// <summary>
        /// Returns a copy of this object.
        /// </summary>
        public override RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase CloneElement()
        {
            return this.CloneProperties();
        }
    }
}
