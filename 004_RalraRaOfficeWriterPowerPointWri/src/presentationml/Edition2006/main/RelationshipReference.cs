/*
 * Reads and writes a presentationml element whose content is a relationship id, held in the id
 * attribute of the officeDocument relationships namespace. The constructor captures a non-empty id
 * and consumes the rest of the element. Whatever the base ProcessElement claims is skipped, and no
 * children are kept. WriteAttributes emits the id under the r prefix, and the copy methods
 * duplicate both the id and its flag.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    internal class RelationshipReference : ElementBase
    {
        private const string PresentationNamespace = "http://schemas.openxmlformats.org/presentationml/2006/main";
        /// <summary>
        /// The namespace the id attribute is looked up in when parsing; writing uses the literal r:
        /// prefix instead of this constant.
        /// </summary>
        private const string RelationshipsNamespace = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";

        internal string relationshipId;
        /// <summary>
        /// True only when parsing found a non-empty id.
        /// </summary>
        internal bool hasRelationshipId;

        public RelationshipReference()
        {
        }

        public RelationshipReference(XmlReader reader) : base(reader)
        {
            // GetAttribute matches on the local name "id" plus this namespace URI, so whichever
            // prefix the source uses for it does not matter.
            string value = reader.GetAttribute("id", RelationshipsNamespace);
            if (value != null && value.Length > 0)
            {
                relationshipId = Convert.ToString(value, CultureInfo.InvariantCulture);
                hasRelationshipId = true;
            }

            bool skipped = false;
            // Runs until the reader is exhausted, so the reader given is expected to be scoped to
            // this element.
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                skipped = ProcessElement(reader);
                // After Skip the flag stops the next pass from calling Read, so the node Skip
                // moved onto is still examined.
                if (skipped)
                {
                    reader.Skip();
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
            WriteElementCore(writer, name, PresentationNamespace, context, declareNamespaces);
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {
            WriteElementCore(writer, name, PresentationNamespace, context);
        }

        public override void WriteAttributes(TextWriter writer)
        {
            // Written whether or not hasRelationshipId is set; unlike ReadingDirection there is no
            // default value to leave out.
            writer.Write(" r:id=\"");
            ElementBase.WriteValue(writer, relationshipId);
            writer.Write("\"");
        }

        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
        }

        public RelationshipReference CopyRelationshipReference()
        {
            RelationshipReference copy = new RelationshipReference();
            copy.relationshipId = relationshipId;
            copy.hasRelationshipId = hasRelationshipId;
            return copy;
        }

        public override ElementBase CloneElement()
        {
            return CopyRelationshipReference();
        }
    }
}
