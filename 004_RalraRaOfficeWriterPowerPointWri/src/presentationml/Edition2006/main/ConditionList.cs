/*
 * Parses and rewrites a list of cond children in the PresentationML 2006 main namespace. The
 * reader constructor walks the element's nodes, lets the base class claim each element first, and
 * turns each remaining cond child into a TimeCondition appended in document order. WriteChildren
 * emits the conditions in that same order under the same namespace, and CloneConditions builds a
 * new list from each condition's DeepCopy.
 */
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal  partial class ConditionList : ElementBase
	{
        public ConditionList() { }

        public ConditionList(System.Xml.XmlReader reader) : base(reader)
        {
            // The loop runs until the reader reports EOF; with a subtree reader, as this file
            // hands to its own children, that point is the end of this element.
            XmlReader current = reader;
            bool skipped = false;
            ElementBase baseElement = this;
            while (!current.EOF)
            {
                // After Skip the reader already sits on the node that follows the skipped subtree,
                // so another Read here would pass over that node unseen.
                if (!skipped)
                {
                    current.Read();
                }
                skipped = false;
                if (current.NodeType != XmlNodeType.Element) continue;
                // ProcessElement gets the first claim on every element; true means it was handled
                // there and its whole subtree is skipped rather than parsed below.
                skipped = baseElement.ProcessElement(current);
                if (skipped)
                {
                    current.Skip();
                    continue;
                }
                if (current.LocalName == "cond")
                {
                    // ReadSubtree limits the TimeCondition parser to this one cond element, and
                    // the Read places that reader on the cond start tag before it is handed over.
                    XmlReader condReader = current.ReadSubtree();
                    condReader.Read();
                    // The list is created only while still null, so entries already present are
                    // kept and new conditions are appended after them.
                    if (conditions == null)
                    {
                        conditions = new List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimeCondition>();
                    }
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimeCondition condition = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimeCondition(condReader);
                    conditions.Add(condition);
                    continue;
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
            // Leaves an empty, non-null list, so WriteConditions writes nothing and later Adds
            // need no null check.
            conditions = new List<RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimeCondition>();
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool isRoot)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, isRoot);
        }

        public override void WriteElement(TextWriter writer, string localName, WriteContext context)
        {
            this.WriteElementCore(writer, localName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        public override void WriteAttributes(TextWriter writer)
        {
        }

        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
            this.WriteConditions(writer, context);
        }

        public void WriteConditions(TextWriter writer, WriteContext schema)
        {
            // A null list and an empty list both produce no output; a null entry still gets its
            // newline but no element.
            if (conditions != null)
            {
                foreach (RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimeCondition _current_ in conditions)
                {
                    writer.Write("\n");
                    if (_current_ != null)
                    {
                        _current_.Write(writer, "cond", "http://schemas.openxmlformats.org/presentationml/2006/main", schema);
                    }
                }
            }
        }

        public ConditionList CloneConditions()
        {
            ConditionList clone_ = new ConditionList();
            // Conditions are added to the clone in their existing order, each through its own
            // DeepCopy.
            foreach (RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimeCondition _current_ in conditions)
            {
                clone_.conditions.Add((RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimeCondition)_current_.DeepCopy());
            }
            return clone_;
        }

        public override ElementBase CloneElement()
        {
            return CloneConditions();
        }
	}
}
