namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    /// <summary>
    /// Non-Visual Group Shape Drawing Properties
    /// </summary>
    /// <remarks>
    /// <para>
    /// <em>Child Elements:</em>
    /// <ul>
    /// <li>grpSpLocks (Group Shape Locks)</li>
    /// <li>extLst (Extension List)</li>
    /// </ul>
    /// </para>
    /// </remarks>
    internal class NonVisualGroupProperties : ElementBase
    {
        /// <summary>
        /// grpSpLocks (Group Shape Locks).
        /// </summary>
        private GroupShapeLocks groupLocks;

        /// <summary>
        /// extLst (Extension List).
        /// </summary>
        /// <remarks>
        /// This element specifies the extension list that applies to the containing
        /// element.
        /// </remarks>
        private ExtensionList2 extensionList;

        /// <summary>
        /// Creates an element with no children; both members stay null and their elements are left
        /// out when written.
        /// </summary>
        public NonVisualGroupProperties() { }

        /// <summary>
        /// Expects the reader to be positioned on this element's start tag, as handed over by the
        /// parent after reading its subtree.
        /// </summary>
        public NonVisualGroupProperties(global::System.Xml.XmlReader reader) : base(reader)
        {
            global::System.Xml.XmlReader xmlReader = reader;
            // Set when the last element was passed over with Skip, which already leaves the reader
            // on the next node, so the following Read must not run or that node would be lost.
            bool skipped = false;
            while (!xmlReader.EOF)
            {
                if (!skipped)
                    xmlReader.Read();
                skipped = false;
                // Text, whitespace, comments and end tags carry nothing for this element and are
                // passed over.
                if (xmlReader.NodeType != global::System.Xml.XmlNodeType.Element)
                    continue;
                // Elements the base class marks to be skipped are stepped over as a whole,
                // children included, so their content never reaches the switch.
                skipped = this.ProcessElement(xmlReader);
                if (skipped)
                {
                    xmlReader.Skip();
                    continue;
                }
                global::System.Xml.XmlReader subtree;
                switch (xmlReader.LocalName)
                {
                    case "grpSpLocks":
                        // ReadSubtree limits the child parser to this element, and the extra Read
                        // moves it onto the start tag the child constructor expects; when the
                        // subtree is done the outer reader sits on the end tag of this child.
                        subtree = xmlReader.ReadSubtree();
                        subtree.Read();
                        groupLocks = new GroupShapeLocks(subtree);
                        break;
                    // A repeated child replaces the earlier one, so only the last grpSpLocks or
                    // extLst read is kept; unknown names fall through and are dropped.
                    case "extLst":
                        subtree = xmlReader.ReadSubtree();
                        subtree.Read();
                        extensionList = new ExtensionList2(subtree);
                        break;
                }
            }
        }

        #region XmlContentSerializer Overrides

        protected override void ResetState() { }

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
        public override void WriteAttributes(global::System.IO.TextWriter xw) { }

        /// <summary>
        /// Serializes the contents of this class out to the xml file by deligating
        /// to each object stored within this class.
        /// </summary>
        /// <param name="xw">The TextWriter for the xml file to write out.</param>
        /// <param name="parentNamespaces">NamespaceStack of any previously added Namespaces.</param>
        public override void WriteChildren(global::System.IO.TextWriter xw, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext parentNamespaces)
        {
            // Group locks go out before the extension list, matching the order the schema sets for
            // the children.
            this.WriteGroupLocks(xw, parentNamespaces);
            this.WriteExtensionList(xw, parentNamespaces);
        }

        /// <summary>
        /// Serializes the member <c>grpSpLocks</c>.
        /// </summary>
        public void WriteGroupLocks(global::System.IO.TextWriter xw, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext parentNamespaces)
        {
            // The line break is written even when the member is null, so an empty element still
            // gets its newlines.
            xw.Write("\n");
            if (this.groupLocks != null)
                this.groupLocks.Write(xw, "grpSpLocks", "http://schemas.openxmlformats.org/drawingml/2006/main", parentNamespaces);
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
        public NonVisualGroupProperties Clone()
        {
            NonVisualGroupProperties newClone = new NonVisualGroupProperties();
            // Each member is copied through its own clone method, so the copy shares no child
            // objects with this instance.
            newClone.groupLocks = groupLocks == null ? null : groupLocks.CloneGroupLocks();
            newClone.extensionList = extensionList == null ? null : extensionList.Clone();
            return newClone;
        }

        /// <summary>
        /// Returns a deep copy of this instance as an abstract element.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return Clone();
        }
        #endregion (Cloning)
    }
}
