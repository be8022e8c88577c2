/*
 * Models the lock settings of a DrawingML connector shape: ten on/off attributes such as noGrp,
 * noMove and noChangeShapeType, plus an optional extLst child. The XmlReader constructor parses
 * each attribute that is present and not empty with OnOffConverter and marks it as set, then walks
 * the children to pick up extLst. WriteAttributes writes an attribute when its value differs from
 * false or its flag says it came from the source, so parsed attributes round-trip even when they
 * are false. CreateCopy carries values and flags over to a new instance and clones the extension
 * list.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    using System.IO;
    using System.Xml;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;
    
    
    internal class ConnectorShapeLocks : ElementBase
    {
        /// <summary>
        /// Each lock value is paired with the bool after it, which records whether the attribute
        /// appeared in parsed input. selectCharacteristics backs noSelect, rotationCharacteristics
        /// backs noRot, editPointCharacteristics backs noEditPoints and
        /// adjustHandlesCharacteristics backs noAdjustHandles.
        /// </summary>
        private OnOffConverter noGroupingCharacteristics;
        private bool isNoGroupingSet;
        private OnOffConverter selectCharacteristics;
        private bool isNoSelectionSet;
        private OnOffConverter rotationCharacteristics;
        private bool isNoRotationSet;
        private OnOffConverter noChangeAspectCharacteristics;
        private bool isNoAspectChangeSet;
        private OnOffConverter noMoveCharacteristics;
        private bool isNoMoveSet;
        private OnOffConverter noResizeCharacteristics;
        private bool isNoResizeSet;
        private OnOffConverter editPointCharacteristics;
        private bool isEditPointsSet;
        private OnOffConverter adjustHandlesCharacteristics;
        private bool isAdjustHandlesSet;
        private OnOffConverter noChangeArrowheadsCharacteristics;
        private bool isNoArrowheadsChangeSet;
        private OnOffConverter noChangeShapeTypeCharacteristics;
        private bool isNoChangeShapeTypeSet;
        /// <summary>
        /// Parsed from the extLst child; stays null when the element has none.
        /// </summary>
        private ExtensionList2 extensionList;
        
        public ConnectorShapeLocks()
        {
        }
        
        /// <summary>
        /// Reads the attributes first, then consumes every following node up to EOF. For a reader
        /// from ReadSubtree, EOF comes at this element's end.
        /// </summary>
        public ConnectorShapeLocks(XmlReader xmlReader)
            : 
                base(xmlReader)
        {
            // Attributes are read with GetAttribute before the child loop moves the reader off
            // this element. Each is looked up with an empty namespace URI, so only attributes
            // without a namespace count.
            string childText;
            childText = xmlReader.GetAttribute("noGrp", "");
            // A missing attribute (null) and an empty one are treated alike: the value keeps
            // whatever it held and the set flag stays false. WriteAttributes will then output it
            // only if the value differs from false.
            if (childText != null && childText.Length > 0)
            {
                this.noGroupingCharacteristics = OnOffConverter.Parse(childText);
                this.isNoGroupingSet = true;
            }
            
            childText = xmlReader.GetAttribute("noSelect", "");
            if (childText != null && childText.Length > 0)
            {
                this.selectCharacteristics = OnOffConverter.Parse(childText);
                this.isNoSelectionSet = true;
            }
            
            childText = xmlReader.GetAttribute("noRot", "");
            if (childText != null && childText.Length > 0)
            {
                this.rotationCharacteristics = OnOffConverter.Parse(childText);
                this.isNoRotationSet = true;
            }
            
            childText = xmlReader.GetAttribute("noChangeAspect", "");
            if (childText != null && childText.Length > 0)
            {
                this.noChangeAspectCharacteristics = OnOffConverter.Parse(childText);
                this.isNoAspectChangeSet = true;
            }
            
            childText = xmlReader.GetAttribute("noMove", "");
            if (childText != null && childText.Length > 0)
            {
                this.noMoveCharacteristics = OnOffConverter.Parse(childText);
                this.isNoMoveSet = true;
            }
            
            childText = xmlReader.GetAttribute("noResize", "");
            if (childText != null && childText.Length > 0)
            {
                this.noResizeCharacteristics = OnOffConverter.Parse(childText);
                this.isNoResizeSet = true;
            }
            
            childText = xmlReader.GetAttribute("noEditPoints", "");
            if (childText != null && childText.Length > 0)
            {
                this.editPointCharacteristics = OnOffConverter.Parse(childText);
                this.isEditPointsSet = true;
            }
            
            childText = xmlReader.GetAttribute("noAdjustHandles", "");
            if (childText != null && childText.Length > 0)
            {
                this.adjustHandlesCharacteristics = OnOffConverter.Parse(childText);
                this.isAdjustHandlesSet = true;
            }
            
            childText = xmlReader.GetAttribute("noChangeArrowheads", "");
            if (childText != null && childText.Length > 0)
            {
                this.noChangeArrowheadsCharacteristics = OnOffConverter.Parse(childText);
                this.isNoArrowheadsChangeSet = true;
            }
            
            childText = xmlReader.GetAttribute("noChangeShapeType", "");
            if (childText != null && childText.Length > 0)
            {
                this.noChangeShapeTypeCharacteristics = OnOffConverter.Parse(childText);
                this.isNoChangeShapeTypeSet = true;
            }
            
            // True after ProcessElement has claimed an element and Skip has moved the reader to
            // the next node. The next pass then skips its own Read, so that node is examined
            // rather than stepped over.
            bool readSkip = false;
            while (!xmlReader.EOF)
            {
                if (!readSkip)
                {
                    xmlReader.Read();
                }
                
                readSkip = false;
                if (xmlReader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                
                readSkip = this.ProcessElement(xmlReader);
                if (readSkip)
                {
                    xmlReader.Skip();
                }
                else if (xmlReader.LocalName == "extLst")
                {
                    // Only extLst is stored here. Any other element that ProcessElement does not
                    // claim is dropped; the next Read moves to the following node in document
                    // order, which may be that element's own first child.
                    XmlReader subtreeReader;
                    subtreeReader = xmlReader.ReadSubtree();
                    // The subtree reader begins before extLst, so this Read positions it on the
                    // extLst element itself for ExtensionList2.
                    subtreeReader.Read();
                    this.extensionList = new ExtensionList2(subtreeReader);
                }
            }
        }
        
        protected override void ResetState()
        {
            // Every lock gets Parse("false"), the value WriteAttributes compares against. The set
            // flags are not touched here, so after a reset an attribute is written only if its
            // flag is still true.
            this.noGroupingCharacteristics = OnOffConverter.Parse("false");
            this.selectCharacteristics = OnOffConverter.Parse("false");
            this.rotationCharacteristics = OnOffConverter.Parse("false");
            this.noChangeAspectCharacteristics = OnOffConverter.Parse("false");
            this.noMoveCharacteristics = OnOffConverter.Parse("false");
            this.noResizeCharacteristics = OnOffConverter.Parse("false");
            this.editPointCharacteristics = OnOffConverter.Parse("false");
            this.adjustHandlesCharacteristics = OnOffConverter.Parse("false");
            this.noChangeArrowheadsCharacteristics = OnOffConverter.Parse("false");
            this.noChangeShapeTypeCharacteristics = OnOffConverter.Parse("false");
        }
        
        protected override void InitializeState()
        {
        }
        
        protected override void ClearState()
        {
        }
        
        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            // Both overloads pass the caller's element name and the drawingml/2006/main namespace
            // URI to WriteElementCore; this one also forwards whether namespace declarations are
            // wanted.
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        
        public override void WriteAttributes(TextWriter writer)
        {
            // Written when the value is not false or the attribute was present in the source. For
            // example, parsing noGrp="false" sets isNoGroupingSet, so the attribute is written
            // back even though its value is false.
            if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.noGroupingCharacteristics, OnOffConverter.Parse("false"))) || this.isNoGroupingSet)
            {
                writer.Write(" noGrp=\"");
                ElementBase.WriteValue(writer, (object)this.noGroupingCharacteristics);
                writer.Write("\"");
            }
            
            // The remaining attributes repeat the same test, and this fixed sequence is their
            // output order: noSelect, noRot, noChangeAspect, noMove, noResize, noEditPoints,
            // noAdjustHandles, noChangeArrowheads, noChangeShapeType.
            if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.selectCharacteristics, OnOffConverter.Parse("false"))) || this.isNoSelectionSet)
            {
                writer.Write(" noSelect=\"");
                ElementBase.WriteValue(writer, (object)this.selectCharacteristics);
                writer.Write("\"");
            }
            
            if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.rotationCharacteristics, OnOffConverter.Parse("false"))) || this.isNoRotationSet)
            {
                writer.Write(" noRot=\"");
                ElementBase.WriteValue(writer, (object)this.rotationCharacteristics);
                writer.Write("\"");
            }
            
            if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.noChangeAspectCharacteristics, OnOffConverter.Parse("false"))) || this.isNoAspectChangeSet)
            {
                writer.Write(" noChangeAspect=\"");
                ElementBase.WriteValue(writer, (object)this.noChangeAspectCharacteristics);
                writer.Write("\"");
            }
            
            if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.noMoveCharacteristics, OnOffConverter.Parse("false"))) || this.isNoMoveSet)
            {
                writer.Write(" noMove=\"");
                ElementBase.WriteValue(writer, (object)this.noMoveCharacteristics);
                writer.Write("\"");
            }
            
            if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.noResizeCharacteristics, OnOffConverter.Parse("false"))) || this.isNoResizeSet)
            {
                writer.Write(" noResize=\"");
                ElementBase.WriteValue(writer, (object)this.noResizeCharacteristics);
                writer.Write("\"");
            }
            
            // The field names editPointCharacteristics and isEditPointsSet drop the "no", but the
            // written attribute keeps it, as with noSelect, noRot and noAdjustHandles.
            if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.editPointCharacteristics, OnOffConverter.Parse("false"))) || this.isEditPointsSet)
            {
                writer.Write(" noEditPoints=\"");
                ElementBase.WriteValue(writer, (object)this.editPointCharacteristics);
                writer.Write("\"");
            }
            
            if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.adjustHandlesCharacteristics, OnOffConverter.Parse("false"))) || this.isAdjustHandlesSet)
            {
                writer.Write(" noAdjustHandles=\"");
                ElementBase.WriteValue(writer, (object)this.adjustHandlesCharacteristics);
                writer.Write("\"");
            }
            
            if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.noChangeArrowheadsCharacteristics, OnOffConverter.Parse("false"))) || this.isNoArrowheadsChangeSet)
            {
                writer.Write(" noChangeArrowheads=\"");
                ElementBase.WriteValue(writer, (object)this.noChangeArrowheadsCharacteristics);
                writer.Write("\"");
            }
            
            if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.noChangeShapeTypeCharacteristics, OnOffConverter.Parse("false"))) || this.isNoChangeShapeTypeSet)
            {
                writer.Write(" noChangeShapeType=\"");
                ElementBase.WriteValue(writer, (object)this.noChangeShapeTypeCharacteristics);
                writer.Write("\"");
            }
        }
        
        /// <summary>
        /// The extension list is the only child content, so an instance without one still writes a
        /// single newline here.
        /// </summary>
        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
            this.WriteExtensionList(writer, context);
        }
        
        public void WriteExtensionList(TextWriter writer, WriteContext context)
        {
            // The newline is written before the null check, so it appears whether or not an
            // extension list exists.
            writer.Write("\n");
            if (this.extensionList != null)
            {
                this.extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }
        
        public ConnectorShapeLocks CreateCopy()
        {
            ConnectorShapeLocks t2i = new ConnectorShapeLocks();
            // Each lock value and its set flag are assigned across together, so the copy writes
            // the same attributes this instance would; copying a value without its flag would
            // change which attributes appear.
            t2i.noGroupingCharacteristics = this.noGroupingCharacteristics;
            t2i.isNoGroupingSet = this.isNoGroupingSet;
            t2i.selectCharacteristics = this.selectCharacteristics;
            t2i.isNoSelectionSet = this.isNoSelectionSet;
            t2i.rotationCharacteristics = this.rotationCharacteristics;
            t2i.isNoRotationSet = this.isNoRotationSet;
            t2i.noChangeAspectCharacteristics = this.noChangeAspectCharacteristics;
            t2i.isNoAspectChangeSet = this.isNoAspectChangeSet;
            t2i.noMoveCharacteristics = this.noMoveCharacteristics;
            t2i.isNoMoveSet = this.isNoMoveSet;
            t2i.noResizeCharacteristics = this.noResizeCharacteristics;
            t2i.isNoResizeSet = this.isNoResizeSet;
            t2i.editPointCharacteristics = this.editPointCharacteristics;
            t2i.isEditPointsSet = this.isEditPointsSet;
            t2i.adjustHandlesCharacteristics = this.adjustHandlesCharacteristics;
            t2i.isAdjustHandlesSet = this.isAdjustHandlesSet;
            t2i.noChangeArrowheadsCharacteristics = this.noChangeArrowheadsCharacteristics;
            t2i.isNoArrowheadsChangeSet = this.isNoArrowheadsChangeSet;
            t2i.noChangeShapeTypeCharacteristics = this.noChangeShapeTypeCharacteristics;
            t2i.isNoChangeShapeTypeSet = this.isNoChangeShapeTypeSet;
            // The extension list is the one member cloned, via CloneTyped, rather than assigned,
            // so the copy does not share it; a null list stays null.
            t2i.extensionList = this.extensionList == null ? null : this.extensionList.CloneTyped();
            return t2i;
        }
        
        public override ElementBase CloneElement()
        {
            return this.CreateCopy();
        }
    }
}
