/*
 * Reads one presentationml element whose only data is a val attribute converted by
 * HueRotation.Parse, and writes it back under the presentationml 2006 main namespace. The
 * constructor records the attribute and its specified flag, then walks the following element
 * nodes, letting the base class claim them and skipping those it claims. There is no child
 * content, so WriteChildren is empty and the element's own output is the val attribute alone.
 * DeepCopy and CloneElement give a new instance with the same value and flag.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    using System.IO;
    using System.Xml;

    using RalraRa.OfficeWriter.PowerPointWriter.Parser;

    internal partial class TimeNodeRestart : ElementBase
    {
        public TimeNodeRestart()
        {
        }

        public TimeNodeRestart(XmlReader xrdr)
            : base(xrdr)
        {
            string sVal = xrdr.GetAttribute("val", "");
            // An empty or missing val leaves m_val unassigned by this constructor and
            // m_valSpecified false.
            if (sVal != null && sVal.Length > 0)
            {
                this.m_val = HueRotation.Parse(sVal);
                this.m_valSpecified = true;
            }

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
                // After Skip, handled stays true for one pass so the reader, already on the next
                // node, is not advanced again.
                if (handled)
                {
                    xrdr.Skip();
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
            // val is emitted every time, even when m_valSpecified is false, so WriteValue receives
            // whatever m_val currently holds.
            textWriter.Write(" val=\"");
            WriteValue(textWriter, this.m_val);
            textWriter.Write("\"");
        }

        public override void WriteChildren(TextWriter textWriter, WriteContext context)
        {
        }

        public TimeNodeRestart DeepCopy()
        {
            TimeNodeRestart timeNodeRestart = new TimeNodeRestart();
            timeNodeRestart.m_val = this.m_val;
            timeNodeRestart.m_valSpecified = this.m_valSpecified;
            return timeNodeRestart;
        }

        public override ElementBase CloneElement()
        {
            return DeepCopy();
        }
    }
}
