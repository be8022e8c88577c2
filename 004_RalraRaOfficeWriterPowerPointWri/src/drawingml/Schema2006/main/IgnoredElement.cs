/*
 * Stands in for a DrawingML element whose content is consumed and discarded. The reading
 * constructor walks its reader to EOF without storing anything, writing emits only an empty
 * element under the DrawingML 2006 main namespace, and copying yields a fresh empty instance.
 * Because it implements the blip-fill and fill-properties interfaces, it can occupy a fill slot
 * while keeping none of the fill's data.
 */
using System;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal class IgnoredElement : ElementBase, IBlipFill, IFillProperties, IElementWriter
    {
        public IgnoredElement() : base()
        {
        }

        /// <summary>
        /// Every element is handed to ProcessElement, and a skip request is honored with Skip.
        /// Nothing else is kept, so the source's attributes and children are lost on write.
        /// </summary>
        public IgnoredElement(XmlReader source) : base(source)
        {
            XmlReader reader = source;
            Boolean skipped = false;
            while (!(reader.EOF)) {
                if (!skipped)
                    reader.Read();
                skipped = false;
                if (reader.NodeType != XmlNodeType.Element)
                    continue;
                skipped = ProcessElement(reader);
                if (skipped)
                    reader.Skip();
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

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context, Boolean isRoot)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, isRoot);
        }

        /// <summary>
        /// The cast does not re-enter this explicit implementation. WriteElement is virtual, so the
        /// call dispatches to the public override above and there is no recursion. The other
        /// explicit members forward the same way.
        /// </summary>
        void IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context, Boolean isRoot)
        {
            ((ElementBase)this).WriteElement(writer, elementName, context, isRoot);
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        void IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            ((ElementBase)this).WriteElement(writer, elementName, context);
        }

        public override void WriteAttributes(TextWriter writer)
        {
        }

        void IElementWriter.WriteAttributes(TextWriter writer)
        {
            ((ElementBase)this).WriteAttributes(writer);
        }

        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
        }

        void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
        {
            ((ElementBase)this).WriteChildren(writer, context);
        }

        /// <summary>
        /// There is no state to carry over, so a new instance is an exact copy. Both Duplicate
        /// methods return it.
        /// </summary>
        public IgnoredElement Copy()
        {
            IgnoredElement copy = new IgnoredElement();
            return copy;
        }

        IBlipFill IBlipFill.Duplicate()
        {
            return Copy();
        }

        IFillProperties IFillProperties.Duplicate()
        {
            return Copy();
        }

        public override ElementBase CloneElement()
        {
            return Copy();
        }
    }
}
