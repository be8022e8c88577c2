/*
 * Holds a DrawingML connection list. The constructor gathers each "cxn" child of the current
 * element into a list of RotatedPosition objects. WriteChildren writes them back out as "cxn"
 * elements in the drawingml/2006/main namespace. The list stays null until the first "cxn" is
 * read, and while it is null no children are written. CreateCopy builds a deep copy by cloning
 * each entry.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;
    
    
    internal partial class ConnectionList : ElementBase
    {
        /// <summary>
        /// Null until parsing meets a "cxn" child or ClearState runs; ClearState leaves it empty
        /// rather than null.
        /// </summary>
        private List<RotatedPosition> connections;
        
        public ConnectionList()
        {
        }
        
        public ConnectionList(XmlReader reader)
            : 
                base(reader)
        {
            // Set when ProcessElement claimed the current element and Skip has already moved the
            // reader on. The next pass then must not call Read again, or it would step over the
            // following node.
            bool handled = false;
            while (!reader.EOF)
            {
                if (!handled)
                {
                    reader.Read();
                }
                
                handled = false;
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                
                handled = this.ProcessElement(reader);
                if (handled)
                {
                    reader.Skip();
                }
                else if (reader.LocalName == "cxn")
                {
                    if (this.connections == null)
                    {
                        this.connections = new List<RotatedPosition>();
                    }
                    
                    // The subtree reader starts before the "cxn" element, so one Read puts it on
                    // that element for the RotatedPosition constructor.
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    RotatedPosition connection = new RotatedPosition(subtree);
                    this.connections.Add(connection);
                }
            }
        }
        
        protected override void ResetState()
        {
        }
        
        protected override void InitializeState()
        {
        }
        
        protected override void ClearState()
        {
            this.connections = new List<RotatedPosition>();
        }
        
        public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        
        public override void WriteAttributes(TextWriter writer)
        {
        }
        
        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
            this.WriteConnections(writer, context);
        }
        
        public void WriteConnections(TextWriter writer, WriteContext context)
        {
            if (this.connections == null)
            {
                return;
            }
            
            foreach (RotatedPosition connection in this.connections)
            {
                // A newline goes out before each entry, including null entries, which produce
                // nothing else.
                writer.Write("\n");
                if (connection != null)
                {
                    connection.Write(writer, "cxn", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        public ConnectionList CreateCopy()
        {
            ConnectionList copy = new ConnectionList();
            // Each entry is cloned with CloneElement and cast back, so the copy shares no
            // RotatedPosition instance with this list.
            foreach (RotatedPosition connection in this.connections)
            {
                copy.connections.Add((RotatedPosition)connection.CloneElement());
            }
            
            return copy;
        }
        
        public override ElementBase CloneElement()
        {
            return this.CreateCopy();
        }
    }
}
