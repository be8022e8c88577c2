/*
 * Holds one val attribute as raw text, read from an XmlReader and written back under the
 * presentationml 2006 main namespace. The reading constructor takes the attribute first and then
 * drains the reader, passing each element it meets to the base ProcessElement. Both WriteElement
 * overloads hand the namespace URI to the base WriteElementCore. CloneAbsoluteTime builds the copy
 * returned by CloneElement.
 */
#pragma warning disable 1591

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    using System;
    using System.Xml;
    using System.IO;

    internal partial class AbsoluteTimeValue : ElementBase
    {
        public AbsoluteTimeValue()
        {
        }
        public AbsoluteTimeValue(System.Xml.XmlReader reader) :
                base(reader)
        {
            System.String attr;
            attr = reader.GetAttribute("val", "");
            // An absent attribute and an empty one are treated alike: val keeps its prior value
            // and valSpecified stays false, so val="" is not recorded as specified.
            if (attr != null)
            {
                if (attr.Length > 0)
                {
                    // Convert.ToString with a string argument returns that same string, so val
                    // holds the attribute text exactly as read; no time or number parsing happens
                    // here.
                    this.val = System.Convert.ToString(attr, System.Globalization.CultureInfo.InvariantCulture);
                    this.valSpecified = true;
                }
            }
            // skipped records that reader.Skip already moved past an element, so the next pass
            // must not call Read or it would step over the following node. The loop runs until
            // EOF, so the reader should be scoped to this element, as the subtree readers built in
            // TimeAnimationValue are.
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                // Text, whitespace and end-tag nodes are passed over; only element nodes reach
                // ProcessElement.
                if (reader.NodeType != System.Xml.XmlNodeType.Element) continue;
                skipped = ProcessElement(reader);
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
 
        public override void WriteElement(System.IO.TextWriter sw, string element, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsmgr, bool declareNamespaces)
        {
            this.WriteElementCore(sw, element, "http://schemas.openxmlformats.org/presentationml/2006/main", nsmgr, declareNamespaces);
        }
 
        public override void WriteElement(System.IO.TextWriter sw, string element, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsmgr)
        {
            this.WriteElementCore(sw, element, "http://schemas.openxmlformats.org/presentationml/2006/main", nsmgr);
        }
 
        /// <summary>
        /// val is always written, even when it was missing on input; the valSpecified flag is not consulted
        /// here.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter sw)
        {
            sw.Write(" val=\"");
            ElementBase.WriteValue(sw, val);
            sw.Write("\"");
        }
 
        /// <summary>
        /// Writes nothing, so an element written from this object carries only its val attribute.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter sw, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsmgr)
        {
        }
 
        public AbsoluteTimeValue CloneAbsoluteTime()
        {
            // The parameterless constructor is used because no reader is needed; copying both
            // fields makes the clone write the same attribute.
            AbsoluteTimeValue cloned = new AbsoluteTimeValue();
            cloned.val = this.val;
            cloned.valSpecified = this.valSpecified;
            return cloned;
        }
 
        public override ElementBase CloneElement()
        {
            return this.CloneAbsoluteTime();
        }
    }
}
