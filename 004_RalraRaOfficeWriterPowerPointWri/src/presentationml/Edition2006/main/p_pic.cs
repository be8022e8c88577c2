namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    /// <summary>
    /// Original Schema: nvGrpSpPr
    /// Schema description for CT_GroupShapeNonVisual as defined in 
    /// 'http://schemas.openxmlformats.org/presentationml/2006/main'.
    /// </summary>
    internal partial class NonVisualGroupShapeProperties : 
        RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase
    {
        
        public NonVisualGroupShapeProperties()
        {
        }
        
        /// <summary>
        /// Reads and initializes the class from an xml file.
        /// </summary>
        /// <param name="reader">The xml reader.</param>
        public NonVisualGroupShapeProperties(
                System.Xml.XmlReader reader) : 
                base(reader)
        {
            // Same read loop as the other elements: a Skip leaves the reader on the next sibling,
            // and the skipped flag stops the following Read from passing over it.
            System.Xml.XmlReader xml = reader;
            bool skipped = false;
            // Ends at EOF of the reader passed in, which should be scoped to this nvGrpSpPr
            // subtree.
            while (!xml.EOF)
            {
                if (!skipped)
                {
                    xml.Read();
                }
                skipped = false;
                // Only start elements reach the matching below. Text, end tags and whitespace are
                // ignored.
                if ((xml.NodeType != System.Xml.XmlNodeType.Element))
                {
                    continue;
                }
                // The base class decides which elements to drop. A dropped element is skipped with
                // its whole subtree.
                skipped = this.ProcessElement(xml);
                if (skipped)
                {
                    xml.Skip();
                }
                else if ((xml.LocalName == "cNvPr"))
                {
                    // The subtree reader keeps the child constructor inside cNvGrpSpPr's bounds.
                    // The Read positions it on the start tag before parsing.
                    System.Xml.XmlReader subtree = xml.ReadSubtree();
                    subtree.Read();
                    // Matching uses the local name only, and a later duplicate overwrites an
                    // earlier one.
                    nonVisualDrawingProps = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProps(subtree);
                }
                else if ((xml.LocalName == "cNvGrpSpPr"))
                {
                    System.Xml.XmlReader subtree = xml.ReadSubtree();
                    subtree.Read();
                    groupShapeProps = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualGroupProperties(subtree);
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
            // All three children start filled, so a freshly built group writes cNvPr, cNvGrpSpPr
            // and nvPr even if it is never populated.
            nonVisualDrawingProps = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProps();
            groupShapeProps = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualGroupProperties();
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
            // Children are written in the schema sequence cNvPr, cNvGrpSpPr, nvPr. Reordering
            // these calls writes them out of sequence.
            this.WriteDrawingProps(writer, context);
            this.WriteGroupShapeProps(writer, context);
            this.WriteNonVisualProps(writer, context);
        }
        
        /// <summary>
        /// Writes out xml for object/element cNvPr.
        /// </summary>
        public void WriteDrawingProps(
                System.IO.TextWriter writer, 
                RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            // The newline goes out before the null check, so a missing child still leaves a line
            // break.
            writer.Write("\n");
            if ((nonVisualDrawingProps != null))
            {
                nonVisualDrawingProps.Write(writer, "cNvPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Writes out xml for object/element cNvGrpSpPr.
        /// </summary>
        public void WriteGroupShapeProps(
                System.IO.TextWriter writer, 
                RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((groupShapeProps != null))
            {
                groupShapeProps.Write(writer, "cNvGrpSpPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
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
        public NonVisualGroupShapeProperties CloneProperties()
        {
            // A deep copy: each child is copied through its own clone method, and null children
            // stay null.
            NonVisualGroupShapeProperties copy = new NonVisualGroupShapeProperties();
            copy.nonVisualDrawingProps = (nonVisualDrawingProps == null ? null : nonVisualDrawingProps.CloneDrawingProps());
            copy.groupShapeProps = (groupShapeProps == null ? null : groupShapeProps.Clone());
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
    
    /// <summary>
    /// Original Schema: sp_CT_Shape
    /// Schema description for CT_Shape as defined in 
    /// 'http://schemas.openxmlformats.org/presentationml/2006/main'.
    /// </summary>
    internal partial class PresentationShape : 
        RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase
    {
        
        public PresentationShape()
        {
        }
        
        /// <summary>
        /// Reads and initializes the class from an xml file.
        /// </summary>
        /// <param name="reader">The xml reader.</param>
        public PresentationShape(
                System.Xml.XmlReader reader) : 
                base(reader)
        {
            // Attributes are read before the loop, while the reader is still on the sp start tag;
            // the first Read in the loop moves off it.
            string attributeValue = reader.GetAttribute("useBgFill", "");
            // A missing or empty useBgFill keeps the default from InitializeDefaults and leaves
            // hasUseBackgroundFill false.
            if (attributeValue != null && attributeValue.Length > 0)
            {
                useBackgroundFill = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(attributeValue);
                // Records that the attribute was in the input, so it is written back even when its
                // value equals the default false.
                hasUseBackgroundFill = true;
            }
            System.Xml.XmlReader xml = reader;
            bool skipped = false;
            // Same skip-aware loop as the other elements: the skipped flag stops a Read from
            // passing over the sibling that Skip already moved onto.
            while (!xml.EOF)
            {
                if (!skipped)
                {
                    xml.Read();
                }
                skipped = false;
                // Only start elements are matched. Other node types are passed over.
                if ((xml.NodeType != System.Xml.XmlNodeType.Element))
                {
                    continue;
                }
                // Elements the base class marks for skipping are dropped with their whole subtree.
                skipped = this.ProcessElement(xml);
                if (skipped)
                {
                    xml.Skip();
                }
                else if ((xml.LocalName == "nvSpPr"))
                {
                    // Each child is parsed from its own subtree reader, so it stops at that
                    // child's end tag. The Read moves it onto the start tag first.
                    System.Xml.XmlReader subtree = xml.ReadSubtree();
                    subtree.Read();
                    nonVisualShapeProps = new NonVisualShapeProperties(subtree);
                }
                else if ((xml.LocalName == "spPr"))
                {
                    System.Xml.XmlReader subtree = xml.ReadSubtree();
                    subtree.Read();
                    shapeProperties = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties(subtree);
                }
                else if ((xml.LocalName == "style"))
                {
                    // style and txBody are created only here and in the clone.
                    // InitializeReferences does not create them, so both stay null when the input
                    // lacks them and they are not written out.
                    System.Xml.XmlReader subtree = xml.ReadSubtree();
                    subtree.Read();
                    shapeStyle = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeStyle(subtree);
                }
                else if ((xml.LocalName == "txBody"))
                {
                    System.Xml.XmlReader subtree = xml.ReadSubtree();
                    subtree.Read();
                    textBody = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextBody(subtree);
                }
                else if ((xml.LocalName == "extLst"))
                {
                    // extLst is also left null unless it is read, so a shape without one writes no
                    // extLst element.
                    System.Xml.XmlReader subtree = xml.ReadSubtree();
                    subtree.Read();
                    extensionList = new ModifiableExtensionList(subtree);
                }
            }
        }
        
        /// <summary>
        /// Any pre initialization code you want can go here
        /// </summary>
        protected override void ResetState()
        {
            // useBgFill defaults to false. WriteAttributes compares against this same value to
            // decide whether to write the attribute.
            useBackgroundFill = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
        }
        
        /// <summary>
        /// It is very important that any and all complex objects be initialized 
        /// here so that you don't have to check for null references 
        /// throughout the code that uses this class.
        /// </summary>
        protected override void InitializeState()
        {
            // Only nvSpPr and spPr are made by default, so a new shape always writes these two
            // elements. style, txBody and extLst stay null until they are read or assigned.
            nonVisualShapeProps = new NonVisualShapeProperties();
            shapeProperties = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties();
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
        /// Writes out the useBgFill attribute when it differs from its default or was read.
        /// </summary>
        /// <param name="writer">Text writer to write XML out to.</param>
        public override void WriteAttributes(
                System.IO.TextWriter writer)
        {
            // The attribute is written when the value is not false, or when it was present in the
            // input. For example, useBgFill="0" read from input is written back; a new shape left
            // at false writes nothing.
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(useBackgroundFill, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || hasUseBackgroundFill)
            {
                writer.Write(" useBgFill=\"");
                RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase.WriteValue(writer, useBackgroundFill);
                writer.Write("\"");
            }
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
            // This order is the schema sequence nvSpPr, spPr, style, txBody, extLst. Reordering
            // these calls writes the children out of sequence.
            this.WriteNonVisualShapeProps(writer, context);
            this.WriteShapeProps(writer, context);
            this.WriteStyle(writer, context);
            this.WriteTextBody(writer, context);
            this.WriteExtensionList(writer, context);
        }
        
        /// <summary>
        /// Writes out xml for object/element nvSpPr.
        /// </summary>
        public void WriteNonVisualShapeProps(
                System.IO.TextWriter writer, 
                RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            // The newline is written even when the child is null, so each of the five slots always
            // puts a line break in the output.
            writer.Write("\n");
            if ((nonVisualShapeProps != null))
            {
                nonVisualShapeProps.Write(writer, "nvSpPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Writes out xml for object/element spPr.
        /// </summary>
        public void WriteShapeProps(
                System.IO.TextWriter writer, 
                RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((shapeProperties != null))
            {
                shapeProperties.Write(writer, "spPr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Writes out xml for object/element style.
        /// </summary>
        public void WriteStyle(
                System.IO.TextWriter writer, 
                RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            // style is often null, which leaves only the newline in its place.
            writer.Write("\n");
            if ((shapeStyle != null))
            {
                shapeStyle.Write(writer, "style", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Writes out xml for object/element txBody.
        /// </summary>
        public void WriteTextBody(
                System.IO.TextWriter writer, 
                RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((textBody != null))
            {
                textBody.Write(writer, "txBody", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Writes out xml for object/element extLst.
        /// </summary>
        public void WriteExtensionList(
                System.IO.TextWriter writer, 
                RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((extensionList != null))
            {
                extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Returns a copy of the object the method was intoked from.
        /// </summary>
        public PresentationShape CloneProperties()
        {
            // A new PresentationShape runs its own defaults, but every field is overwritten below,
            // so the copy matches this instance.
            PresentationShape copy = new PresentationShape();
            copy.useBackgroundFill = useBackgroundFill;
            // The flag is copied along with the value, so a copy writes useBgFill back exactly
            // when the source would.
            copy.hasUseBackgroundFill = hasUseBackgroundFill;
            // Each child is deep-copied through its own clone method. A null child stays null, so
            // optional parts the source lacks stay missing in the copy.
            copy.nonVisualShapeProps = (nonVisualShapeProps == null ? null : nonVisualShapeProps.CreateCopy());
            copy.shapeProperties = (shapeProperties == null ? null : shapeProperties.CloneDeep());
            copy.shapeStyle = (shapeStyle == null ? null : shapeStyle.Clone());
            copy.textBody = (textBody == null ? null : textBody.CloneTextBody());
            copy.extensionList = (extensionList == null ? null : extensionList.CloneWithExtensions());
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
