/*
 * Reads one presentationml element whose only data is an unsigned integer val attribute, and
 * writes it back as XML under the presentationml 2006 main namespace. The XmlReader constructor
 * captures the attribute, then walks the rest of the element, offering each element node to the
 * base class and skipping those it accepts. WriteElement hands off to the base WriteElementCore
 * along with the namespace URI, and the overrides here supply the val attribute and an empty child
 * section. DeepCopy builds a detached instance with the same value and specified flag, and
 * CloneElement returns it through the base type.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Xml;

    using RalraRa.OfficeWriter.PowerPointWriter.Parser;

    internal partial class IterateCount : ElementBase
    {
        public IterateCount()
        {
        }

        public IterateCount(XmlReader xrdr)
            : base(xrdr)
        {
            string sVal = xrdr.GetAttribute("val", "");
            // A missing or empty val leaves m_val untouched and m_valSpecified false;
            // Convert.ToUInt32 throws on text that is not a non-negative integer or that exceeds
            // UInt32.MaxValue, for example "-1" or "4294967296".
            if (sVal != null && sVal.Length > 0)
            {
                this.m_val = Convert.ToUInt32(sVal, CultureInfo.InvariantCulture);
                this.m_valSpecified = true;
            }

            bool handled = false;
            while (!xrdr.EOF)
            {
                // After Skip the reader already sits on the node following the handled element, so
                // the Read is suppressed for one pass; reading again would jump past that node.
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
            // val is written unconditionally, whether or not it was present in the source, so
            // WriteValue receives whatever m_val holds.
            textWriter.Write(" val=\"");
            WriteValue(textWriter, this.m_val);
            textWriter.Write("\"");
        }

        public override void WriteChildren(TextWriter textWriter, WriteContext context)
        {
        }

        public IterateCount DeepCopy()
        {
            IterateCount iterateCount = new IterateCount();
            iterateCount.m_val = this.m_val;
            iterateCount.m_valSpecified = this.m_valSpecified;
            return iterateCount;
        }

        public override ElementBase CloneElement()
        {
            return DeepCopy();
        }
    }
}
