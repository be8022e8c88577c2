/*
 * Parses and writes a presentationml element with optional string attributes tm and fmla and an
 * optional val child. The XmlReader constructor copies both attributes, then scans the following
 * element nodes, offering each to the base class first and building a ValueChoice (aliased
 * ProgressNode) from a val element through its own subtree reader. Attributes are written only
 * when they differ from the defaults that ResetState sets or were present in the source, and the
 * val child goes out through WriteChildElements under the presentationml 2006 main namespace.
 * DeepCopy copies the strings and flags and takes a CopyValue copy of the child.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Xml;

    using RalraRa.OfficeWriter.PowerPointWriter.Parser;
    using ProgressNode = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ValueChoice;

    internal partial class TimeCondition2 : ElementBase
    {
        public TimeCondition2()
        {
        }

        public TimeCondition2(XmlReader xrdr)
            : base(xrdr)
        {
            string sTm = xrdr.GetAttribute("tm", "");
            if (sTm != null)
            {
                // Empty tm and fmla values are treated as absent and leave their specified flags
                // false; the nested check here and the combined check for fmla behave the same.
                if (sTm.Length > 0)
                {
                    // Convert.ToString on a string returns it unchanged, so no culture formatting
                    // takes effect.
                    this.m_tm = Convert.ToString(sTm, CultureInfo.InvariantCulture);
                    this.m_tmSpecified = true;
                }
            }

            string sFmla = xrdr.GetAttribute("fmla", "");
            if (sFmla != null && sFmla.Length > 0)
            {
                this.m_fmla = Convert.ToString(sFmla, CultureInfo.InvariantCulture);
                this.m_fmlaSpecified = true;
            }

            XmlReader xrdrvalSubtree;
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
                // handled records that Skip has already advanced the reader, so the next pass must
                // not Read again.
                if (handled)
                {
                    xrdr.Skip();
                    continue;
                }

                if (xrdr.LocalName == "val")
                {
                    // The subtree reader confines ValueChoice to the val element, and Read
                    // positions it on the val start tag; if val occurs more than once, the last
                    // one replaces earlier ones in m_val.
                    xrdrvalSubtree = xrdr.ReadSubtree();
                    xrdrvalSubtree.Read();
                    this.m_val = new ProgressNode(xrdrvalSubtree);
                }
            }
        }

        protected override void ResetState()
        {
            // "indefinite" and the empty string are the defaults WriteAttributes compares against.
            this.m_tm = Convert.ToString("indefinite", CultureInfo.InvariantCulture);
            this.m_fmla = Convert.ToString("", CultureInfo.InvariantCulture);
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
            // Example: an unspecified tm of "indefinite" is omitted, tm="indefinite" given in the
            // source is written because m_tmSpecified is true, and tm="5" is written because it
            // differs from the default.
            if (this.m_tm != Convert.ToString("indefinite", CultureInfo.InvariantCulture) || this.m_tmSpecified)
            {
                textWriter.Write(" tm=\"");
                WriteValue(textWriter, this.m_tm);
                textWriter.Write("\"");
            }

            // String inequality compares by value, so an unspecified empty fmla produces no
            // attribute.
            if (this.m_fmla != Convert.ToString("", CultureInfo.InvariantCulture) || this.m_fmlaSpecified)
            {
                textWriter.Write(" fmla=\"");
                WriteValue(textWriter, this.m_fmla);
                textWriter.Write("\"");
            }
        }

        public override void WriteChildren(TextWriter textWriter, WriteContext context)
        {
            this.WriteChildElements(textWriter, context);
        }

        public void WriteChildElements(TextWriter textWriter, WriteContext xw)
        {
            // The newline is written even when m_val is null.
            textWriter.Write("\n");
            if (this.m_val != null)
            {
                this.m_val.Write(textWriter, "val", "http://schemas.openxmlformats.org/presentationml/2006/main", xw);
            }
        }

        public TimeCondition2 DeepCopy()
        {
            TimeCondition2 timeCondition = new TimeCondition2();
            // Assigning the strings shares the same immutable values with the source.
            timeCondition.m_tm = this.m_tm;
            timeCondition.m_tmSpecified = this.m_tmSpecified;
            timeCondition.m_fmla = this.m_fmla;
            timeCondition.m_fmlaSpecified = this.m_fmlaSpecified;
            ProgressNode progressNode;
            if (this.m_val != null)
            {
                // A null child stays null in the copy.
                progressNode = this.m_val.CopyValue();
            }
            else
            {
                progressNode = null;
            }

            timeCondition.m_val = progressNode;
            return timeCondition;
        }

        public override ElementBase CloneElement()
        {
            return DeepCopy();
        }
    }
}
