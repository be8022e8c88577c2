/*
 * Stores one val attribute as raw text and writes it back as an element in the presentationml 2006
 * main namespace. A reader-based constructor pulls the attribute and then consumes the rest of the
 * reader, giving each element to the base ProcessElement. The write overloads pass the namespace
 * to the base WriteElementCore, and ClonePercentTime supplies the copy behind CloneElement.
 */
#pragma warning disable 1591

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    using System.IO;
    using System.Xml.Schema;
    using System.Xml.XPath;

    internal partial class PercentTimeValue : ElementBase
    {
        public PercentTimeValue()
        {
        }
        public PercentTimeValue(System.Xml.XmlReader reader) :
                base(reader)
        {
            System.String attr;
            attr = reader.GetAttribute("val", "");
            if (attr != null)
            {
                if (attr.Length > 0)
                {
                    // The text is stored verbatim: for example, "50000" stays the string "50000"
                    // and is never converted to a number, so the stored value is not checked or
                    // range-limited here.
                    this.val = System.Convert.ToString(attr, System.Globalization.CultureInfo.InvariantCulture);
                    this.valSpecified = true;
                }
            }
            System.Xml.XmlReader reader_original = reader;
            // When ProcessElement asks for a skip, reader.Skip advances past that element's
            // subtree. skipped then stops the next Read so the node Skip landed on is not passed
            // over. Non-element nodes fall through to the next Read.
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                // Only element nodes are offered to ProcessElement; end tags, text and whitespace
                // are ignored.
                if (reader.NodeType != System.Xml.XmlNodeType.Element) continue;
                skipped = ProcessElement(reader);
                if (skipped) 
                {
                    reader.Skip();
                }
            }
            reader = reader_original;
        }
 
        protected override void ResetState()
        {

#pragma warning restore 162
        }
        protected override void InitializeState()
        {

#pragma warning restore 162
        }
        protected override void ClearState()
        {

#pragma warning restore 162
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
        /// val is always emitted, whatever valSpecified holds, so a value that was absent on input comes out
        /// with empty or null content.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter sw)
        {
            sw.Write(" val=\"");
            ElementBase.WriteValue(sw, val);
            sw.Write("\"");
        }
 
        /// <summary>
        /// No child content is written; any child elements that ProcessElement met on input do not
        /// reappear through this method.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter sw, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsmgr)
        {
        }
 
        /// <summary>
        /// Copies the text and the valSpecified flag; the string reference can be shared because strings are
        /// immutable.
        /// </summary>
        public PercentTimeValue ClonePercentTime()
        {
            PercentTimeValue cloned = new PercentTimeValue();
            cloned.val = this.val;
            cloned.valSpecified = this.valSpecified;
            return cloned;
        }
 
        /// <summary>
        /// Returns the result of ClonePercentTime, so a clone made through the base type keeps both
        /// val and valSpecified.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return this.ClonePercentTime();
        }
    }
}
