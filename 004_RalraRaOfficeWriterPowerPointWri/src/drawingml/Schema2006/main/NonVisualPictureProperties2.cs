namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    /// <summary>
    /// Non-Visual Picture Drawing Properties
    /// </summary>
    /// <remarks>
    /// Holds the picture locks (picLocks) and the extension list of a picture,
    /// together with the preferRelativeResize attribute.
    /// </remarks>
    internal class NonVisualPictureProperties2 : ElementBase
    {
        /// <summary>
        /// preferRelativeResize (Relative Resize Preferred).
        /// </summary>
        private bool? preferRelativeResize = null;
        /// <summary>
        /// preferRelativeResizeSpecified.
        /// </summary>
        /// <remarks>
        /// A boolean indicator to describe whether the preferRelativeResize attribute
        /// was explicitly defined.
        /// </remarks>
        private bool preferRelativeResizeSpecified = false;
        /// <summary>
        /// picLocks (Picture Locks).
        /// </summary>
        /// <remarks>
        /// This element specifies the available locks for this picture object.
        /// </remarks>
        private ShapeLocks2 pictureLocks;
        /// <summary>
        /// extLst (Extension List).
        /// </summary>
        /// <remarks>
        /// This element specifies the extension list that applies to the containing
        /// element.
        /// </remarks>
        private ExtensionList2 extensionList;

        /// <summary>
        /// Creates properties with preferRelativeResize null and unspecified and with no children.
        /// </summary>
        public NonVisualPictureProperties2() { }

        public NonVisualPictureProperties2(global::System.Xml.XmlReader reader)
            : base(reader)
        {
            string s = reader.GetAttribute("preferRelativeResize", "");
            if (s != null && s.Length > 0)
            {
                // The parsed value and its specified flag are set together, so an explicit value
                // from the source is written back.
                preferRelativeResize = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(s);
                preferRelativeResizeSpecified = true;
            }
            global::System.Xml.XmlReader xmlReader = reader;
            bool skipped = false;
            while (!xmlReader.EOF)
            {
                if (!skipped)
                    xmlReader.Read();
                skipped = false;
                if (xmlReader.NodeType != global::System.Xml.XmlNodeType.Element)
                    continue;
                skipped = this.ProcessElement(xmlReader);
                if (skipped)
                {
                    xmlReader.Skip();
                    continue;
                }
                global::System.Xml.XmlReader subtree;
                switch (xmlReader.LocalName)
                {
                    // A repeated picLocks or extLst child replaces the earlier one; elements with
                    // other names are dropped.
                    case "picLocks":
                        subtree = xmlReader.ReadSubtree();
                        subtree.Read();
                        pictureLocks = new ShapeLocks2(subtree);
                        break;
                    case "extLst":
                        subtree = xmlReader.ReadSubtree();
                        subtree.Read();
                        extensionList = new ExtensionList2(subtree);
                        break;
                }
            }
        }

        #region XmlContentSerializer Overrides

        protected override void ResetState()
        {
            // Sets preferRelativeResize to true without marking it specified; WriteAttributes
            // still writes it because a true value is written either way.
            preferRelativeResize = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true");
        }

        protected override void InitializeState() { }

        protected override void ClearState() { }

        #endregion ( XmlContentSerializer )

        /// <summary>
        /// Writes this element under the given name in the drawingml namespace.
        /// </summary>
        /// <param name="xw">The TextWriter for the xml file to write out.</param>
        /// <param name="name">This element's name </param>
        /// <param name="parentNamespaces">NamespaceStack of any previously added Namespaces.</param>
        /// <param name="declareNamespaces">Flag indicating whether this node can be written without a parent.</param>
        public override void WriteElement(global::System.IO.TextWriter xw, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext parentNamespaces, bool declareNamespaces)
        {
            this.WriteElementCore(xw, name, "http://schemas.openxmlformats.org/drawingml/2006/main", parentNamespaces, declareNamespaces);
        }

        /// <summary>
        /// Starts the serialization process.
        /// </summary>
        /// <param name="xw">The TextWriter for the xml file to write out.</param>
        /// <param name="name">This element's name </param>
        /// <param name="parentNamespaces">NamespaceStack of any previously added Namespaces.</param>
        public override void WriteElement(global::System.IO.TextWriter xw, string name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext parentNamespaces)
        {
            this.WriteElementCore(xw, name, "http://schemas.openxmlformats.org/drawingml/2006/main", parentNamespaces);
        }

        /// <summary>
        /// Serializes the attributes for this class out to the xml file.
        /// </summary>
        /// <param name="xw">The TextWriter for the xml file to write out.</param>
        public override void WriteAttributes(global::System.IO.TextWriter xw)
        {
            // The attribute is written when its value is true or when it was given explicitly; a
            // false value is written only if it was specified, and a null value only if specified.
            bool isTrue = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(preferRelativeResize, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true")));
            if (isTrue || preferRelativeResizeSpecified)
            {
                xw.Write(" preferRelativeResize=\"");
                ElementBase.WriteValue(xw, (object)preferRelativeResize);
                xw.Write("\"");
            }
        }

        /// <summary>
        /// Serializes the contents of this class out to the xml file by deligating
        /// to each object stored within this class.
        /// </summary>
        /// <param name="xw">The TextWriter for the xml file to write out.</param>
        /// <param name="parentNamespaces">NamespaceStack of any previously added Namespaces.</param>
        public override void WriteChildren(global::System.IO.TextWriter xw, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext parentNamespaces)
        {
            // Picture locks go out before the extension list, matching the order the schema sets
            // for the children.
            this.WritePictureLocks(xw, parentNamespaces);
            this.WriteExtensionList(xw, parentNamespaces);
        }

        /// <summary>
        /// Serializes the member <c>picLocks</c>.
        /// </summary>
        public void WritePictureLocks(global::System.IO.TextWriter xw, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext parentNamespaces)
        {
            // The line break is written even when the member is null, so an empty element still
            // gets its newlines.
            xw.Write("\n");
            if (this.pictureLocks != null)
                this.pictureLocks.Write(xw, "picLocks", "http://schemas.openxmlformats.org/drawingml/2006/main", parentNamespaces);
        }

        /// <summary>
        /// Serializes the member <c>extLst</c>.
        /// </summary>
        public void WriteExtensionList(global::System.IO.TextWriter xw, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext parentNamespaces)
        {
            xw.Write("\n");
            if (this.extensionList != null)
                this.extensionList.Write(xw, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", parentNamespaces);
        }

        #region Cloning

        /// <summary>
        /// Creates a deep copy of this object.
        /// </summary>
        /// <returns></returns>
        public NonVisualPictureProperties2 Clone()
        {
            NonVisualPictureProperties2 nonVisualPictureDrawingProperties = new NonVisualPictureProperties2();
            // The value and its specified flag are copied as they stand, so the clone writes the
            // same attribute as this instance.
            nonVisualPictureDrawingProperties.preferRelativeResize = this.preferRelativeResize;
            nonVisualPictureDrawingProperties.preferRelativeResizeSpecified = this.preferRelativeResizeSpecified;
            // Locks and extension list are cloned through their own methods, so the copy shares no
            // child objects with this instance.
            nonVisualPictureDrawingProperties.pictureLocks = this.pictureLocks == null ? null : this.pictureLocks.Clone();
            nonVisualPictureDrawingProperties.extensionList = this.extensionList == null ? null : this.extensionList.Clone();
            return nonVisualPictureDrawingProperties;
        }

        /// <summary>
        /// Returns a deep copy of this instance as an abstract element.
        /// </summary>
        /// <remarks>
        /// The return value is always of type <see cref="NonVisualPictureProperties2"/>.
        /// </remarks>
        public override ElementBase CloneElement()
        {
            return Clone();
        }
        #endregion (Cloning)
    }
}
