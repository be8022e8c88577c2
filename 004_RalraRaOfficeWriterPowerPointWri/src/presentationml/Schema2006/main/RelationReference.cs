/*
 * Parses an element that carries only a relationship reference, the id attribute in the
 * officeDocument relationships namespace, and writes it back as r:id in the presentationml main
 * namespace. The reading constructor takes the attribute off the start tag first, then walks the
 * remaining nodes and offers each element to the base ProcessElement. Cloning copies the
 * identifier and its specified flag into a fresh instance, and CloneElement returns that copy
 * through the base type.
 */
using System;
using System.Xml;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    internal partial class RelationReference : RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase
    {
        public RelationReference() { }
        public RelationReference(System.Xml.XmlReader reader)
            : base(reader)
        {
            {
                // The attribute is read before the loop because GetAttribute answers only while
                // the reader sits on this element's start tag. An absent or empty value leaves
                // relationshipIdSpecified false.
                if (null != (reader.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships")))
                {
                    {
                        String value = reader.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
                        if (value.Length > 0)
                        {
                        relationshipId = Convert.ToString(value, CultureInfo.InvariantCulture);
                        relationshipIdSpecified = true;
                        }
                    }
                }
                // handled records that Skip has already moved the reader to the next node, so the
                // next iteration must not call Read again and pass over that node.
                Boolean handled = false;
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
                    handled = ((ElementBase)this).ProcessElement(reader);
                    if (handled)
                    {
                        // Skip consumes the whole claimed element, children included, and leaves
                        // the reader on the following sibling or end tag.
                        reader.Skip();
                    }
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
        public override void WriteElement(System.IO.TextWriter writer, String name, WriteContext context, Boolean topLevel)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, topLevel);
        }
        public override void WriteElement(System.IO.TextWriter writer, String name, WriteContext context)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
            // r:id is written whether or not relationshipIdSpecified is set, and the r prefix is
            // not declared by this method.
            writer.Write(" r:id=\"");
            WriteValue(writer, relationshipId);
            writer.Write("\"");
        }
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
        {
        }
        public presentationml.Schema2006.main.RelationReference CloneRelationReference()
        {
            presentationml.Schema2006.main.RelationReference copy = new presentationml.Schema2006.main.RelationReference();
            copy.relationshipId = relationshipId;
            copy.relationshipIdSpecified = relationshipIdSpecified;
            return copy;
        }
        public override RalraRa.OfficeWriter.PowerPointWriter.Parser.ElementBase CloneElement()
        {
            return CloneRelationReference();
        }
    }
}
