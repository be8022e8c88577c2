/*
 * Parses and writes a presentationml element carrying an optional unsigned lvl attribute and an
 * optional tnLst child list. The XmlReader constructor reads lvl, then scans the following element
 * nodes: the base class gets first claim on each, and a tnLst element is handed, through its own
 * subtree reader, to the AnimationChildList constructor (aliased ChildListNode). Writing goes
 * through WriteElementCore with the presentationml 2006 main namespace, using WriteAttributes for
 * lvl and WriteChildElements for the list. DeepCopy copies lvl and its specified flag and takes
 * the list from CloneChildren.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Xml;

    using RalraRa.OfficeWriter.PowerPointWriter.Parser;
    using ChildListNode = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AnimationChildList;

    internal partial class LevelTimeNode : ElementBase
    {
        public LevelTimeNode()
        {
        }

        public LevelTimeNode(XmlReader xrdr)
            : base(xrdr)
        {
            string sLvl = xrdr.GetAttribute("lvl", "");
            // lvl must parse as a UInt32 under the invariant culture; an empty attribute is
            // treated the same as a missing one.
            if (sLvl != null && sLvl.Length > 0)
            {
                this.m_lvl = Convert.ToUInt32(sLvl, CultureInfo.InvariantCulture);
                this.m_lvlSpecified = true;
            }
            XmlReader xrdrtnLstSubtree;
            bool handled = false;
            while (!xrdr.EOF)
            {
                if (!handled)
                {
                    xrdr.Read();
                }
                handled = false;
                if (xrdr.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                handled = base.ProcessElement(xrdr);
                // Skip moves past the whole handled element, and handled stays true so the next
                // pass does not Read past the node Skip landed on.
                if (handled)
                {
                    xrdr.Skip();
                    continue;
                }
                // Elements that are neither claimed by the base class nor named tnLst are not
                // skipped: the next Read steps into their content.
                if (xrdr.LocalName == "tnLst")
                {
                    // ReadSubtree limits the child-list parser to the tnLst element and its
                    // descendants; the extra Read moves that reader from its initial state onto
                    // the tnLst start tag before the constructor sees it.
                    xrdrtnLstSubtree = xrdr.ReadSubtree();
                    xrdrtnLstSubtree.Read();
                    this.m_tnLst = new ChildListNode(xrdrtnLstSubtree);
                }
            }
        }

        protected override void ResetState()
        {
            // Zero is the default that WriteAttributes compares against.
            this.m_lvl = Convert.ToUInt32("0", CultureInfo.InvariantCulture);
        }

        protected override void InitializeState()
        {
            this.m_tnLst = new ChildListNode();
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(TextWriter textWriter, string name, WriteContext context, bool needXmlns)
        {
            this.WriteElementCore(textWriter, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, needXmlns);
        }

        public override void WriteElement(TextWriter textWriter, string name, WriteContext context)
        {
            this.WriteElementCore(textWriter, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        public override void WriteAttributes(TextWriter textWriter)
        {
            // lvl is omitted only when it is 0 and was not given in the source: a parsed lvl="0"
            // is specified and is written back as lvl="0", while an unspecified 0 writes nothing.
            if (this.m_lvl != Convert.ToUInt32("0", CultureInfo.InvariantCulture) || this.m_lvlSpecified)
            {
                textWriter.Write(" lvl=\"");
                WriteValue(textWriter, this.m_lvl);
                textWriter.Write("\"");
            }
        }

        public override void WriteChildren(TextWriter textWriter, WriteContext context)
        {
            this.WriteChildElements(textWriter, context);
        }

        public void WriteChildElements(TextWriter textWriter, WriteContext xw)
        {
            // The newline is emitted even when m_tnLst is null.
            textWriter.Write("\n");
            if (this.m_tnLst != null)
            {
                this.m_tnLst.Write(textWriter, "tnLst", "http://schemas.openxmlformats.org/presentationml/2006/main", xw);
            }
        }

        public LevelTimeNode DeepCopy()
        {
            LevelTimeNode levelTimeNode = new LevelTimeNode();
            levelTimeNode.m_lvl = this.m_lvl;
            levelTimeNode.m_lvlSpecified = this.m_lvlSpecified;
            ChildListNode childListNode;
            // A null list stays null in the copy rather than being replaced by an empty one.
            if (this.m_tnLst != null)
            {
                childListNode = this.m_tnLst.CloneChildren();
            }
            else
            {
                childListNode = null;
            }

            levelTimeNode.m_tnLst = childListNode;
            return levelTimeNode;
        }

        public override ElementBase CloneElement()
        {
            return DeepCopy();
        }
    }
}
