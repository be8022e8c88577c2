/*
 * Represents a DrawingML element with no attributes or children of its own. The reader constructor
 * walks the input, calls ProcessElement on each element node and skips the elements it flags.
 * Writing emits only the element name, in the DrawingML main namespace. Each clone path returns a
 * new empty instance, and the explicit interface members forward to the public overrides.
 */
using System.Xml;
using System.IO;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class NoFill : ElementBase, IBlipFill, IElementWriter
    {
        public NoFill() {}
        /// <summary>
        /// Reads forward until the reader reaches EOF and offers each element node to
        /// ProcessElement. The skipped flag stops the next pass from calling Read after Skip,
        /// because Skip already leaves the reader on the following node and an extra Read would
        /// pass over it.
        /// </summary>
        public NoFill(XmlReader reader):base(reader)
        {
            XmlReader current=reader;
            bool skipped=false;
            while (!current.EOF)
            {
                if (!skipped)
                {
                    current.Read();
                }
                skipped=false;
                if (current.NodeType!=XmlNodeType.Element)
                {
                    // Text, whitespace and end-tag nodes are ignored.
                    continue;
                }
                skipped=ProcessElement(current);
                if (skipped)
                {
                    current.Skip();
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
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            // Passes the DrawingML 2006 main namespace URI to WriteElementCore and hands
            // declareNamespaces through unchanged.
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }

        void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context, bool standalone)
        {
            WriteElement(writer, name, context, standalone);
        }
        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context)
        {
            WriteElement(writer, name, context);
        }
        /// <summary>
        /// No attributes are written and WriteChildren writes nothing, so the output element is
        /// empty.
        /// </summary>
        public override void WriteAttributes(TextWriter writer)
        {
        }

        void IElementWriter.WriteAttributes(TextWriter writer)
        {
            WriteAttributes(writer);
        }
        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
        }

        void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
        {
            WriteChildren(writer, context);
        }
        public NoFill Create()
        {
            // There is no state to copy, so a clone is a new empty instance; this serves both
            // IBlipFill.Duplicate and CloneElement.
            NoFill copy = new NoFill();
            return copy;
        }

        IBlipFill IBlipFill.Duplicate()
        {
            return Create();
        }

        public override ElementBase CloneElement()
        {
            return Create();
        }
    }
}
