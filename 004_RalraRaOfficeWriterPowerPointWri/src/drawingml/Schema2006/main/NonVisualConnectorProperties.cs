/*
 * Parses, writes and copies the non-visual properties of a DrawingML connector, which has four
 * optional children: connector shape locks, a start connection, an end connection and an extension
 * list. The reader constructor sorts child elements by local name into the four fields.
 * WriteChildren writes them back in a fixed order under the DrawingML main namespace. DeepCopy
 * copies each child through that child type's own copy method.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    using System.IO;
    using System.Xml;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;
    using Connection = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.IdIndexReference;

    internal class NonVisualConnectorProperties : ElementBase
    {
        internal ConnectorShapeLocks shapeLocks;

        internal Connection startConnection;

        internal Connection endConnection;

        internal ExtensionList2 extensionList;

        public NonVisualConnectorProperties()
        {
        }

        /// <summary>
        /// Element names are compared by LocalName alone, so the namespace prefix has no effect on
        /// matching; a repeated child name overwrites the field with the last occurrence.
        /// </summary>
        public NonVisualConnectorProperties(XmlReader reader) : base(reader)
        {
            var current = reader;
            // Set after Skip so the next pass does not Read again, since Skip already leaves the
            // reader on the following node.
            var skipped = false;
            while (!current.EOF)
            {
                if (!skipped)
                {
                    current.Read();
                }

                skipped = false;

                if (current.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                // An element for which ProcessElement returns true is skipped in full and never
                // reaches the name checks below.
                skipped = ProcessElement(current);
                if (skipped)
                {
                    current.Skip();
                    continue;
                }

                if (current.LocalName == "cxnSpLocks")
                {
                    // The subtree reader is moved once onto the cxnSpLocks start tag so the child
                    // constructor begins at its own root; the other three branches follow the same
                    // pattern.
                    var cxnSpLocksReader = current.ReadSubtree();
                    cxnSpLocksReader.Read();
                    shapeLocks = new ConnectorShapeLocks(cxnSpLocksReader);
                }

                else if (current.LocalName == "stCxn")
                {
                    var stCxnReader = current.ReadSubtree();
                    stCxnReader.Read();
                    // The start and end connections differ only by the element name that chose the
                    // branch; both use the Connection constructor.
                    startConnection = new Connection(stCxnReader);
                }

                else if (current.LocalName == "endCxn")
                {
                    var endCxnReader = current.ReadSubtree();
                    endCxnReader.Read();
                    endConnection = new Connection(endCxnReader);
                }

                else if (current.LocalName == "extLst")
                {
                    var extLstReader = current.ReadSubtree();
                    extLstReader.Read();
                    extensionList = new ExtensionList2(extLstReader);
                }
            }
        }

        protected override void ResetState()
        {
        }

        /// <summary>
        /// Nothing is created here, so fields not found in the input stay null and are omitted on
        /// write.
        /// </summary>
        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(TextWriter output, string ln, WriteContext context, bool declareNamespaces)
        {
            WriteElementCore(output, ln, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(TextWriter output, string ln, WriteContext context)
        {
            WriteElementCore(output, ln, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        public override void WriteAttributes(TextWriter output)
        {
        }

        /// <summary>
        /// Children are written as cxnSpLocks, stCxn, endCxn, extLst, whatever order they had in
        /// the input. With all four fields null the output is still four newlines and no child
        /// elements.
        /// </summary>
        public override void WriteChildren(TextWriter wtr, WriteContext context)
        {
            WriteShapeLocks(wtr, context);
            WriteStartConnection(wtr, context);
            WriteEndConnection(wtr, context);
            WriteExtensionList(wtr, context);
        }

        public void WriteShapeLocks(TextWriter output, WriteContext elementNode)
        {
            // The newline is written before the null check, so an absent child still adds one line
            // break.
            output.Write("\n");
            if (shapeLocks == null)
            {
                return;
            }

            shapeLocks.Write(output, "cxnSpLocks", "http://schemas.openxmlformats.org/drawingml/2006/main",
                elementNode);
        }

        public void WriteStartConnection(TextWriter output, WriteContext elementNode)
        {
            output.Write("\n");
            if (startConnection == null)
            {
                return;
            }

            // The field's type writes its own tag, here named stCxn, so the name passed in decides
            // which connection element appears.
            startConnection.Write(output, "stCxn", "http://schemas.openxmlformats.org/drawingml/2006/main", elementNode);
        }

        public void WriteEndConnection(TextWriter output, WriteContext elementNode)
        {
            output.Write("\n");
            if (endConnection == null)
            {
                return;
            }

            endConnection.Write(output, "endCxn", "http://schemas.openxmlformats.org/drawingml/2006/main", elementNode);
        }

        public void WriteExtensionList(TextWriter output, WriteContext elementNode)
        {
            output.Write("\n");
            if (extensionList == null)
            {
                return;
            }

            extensionList.Write(output, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", elementNode);
        }

        public NonVisualConnectorProperties DeepCopy()
        {
            var result = new NonVisualConnectorProperties();
            // Each child uses its type's own copy call (CreateCopy, CloneTyped, DeepCopy); a null
            // field stays null in the copy.
            result.shapeLocks = shapeLocks == null ? null : shapeLocks.CreateCopy();
            result.startConnection = startConnection == null ? null : startConnection.CloneTyped();
            result.endConnection = endConnection == null ? null : endConnection.CloneTyped();
            result.extensionList = extensionList == null ? null : extensionList.DeepCopy();
            return result;
        }

        public override ElementBase CloneElement()
        {
            return DeepCopy();
        }

    }
}
