/*
 * Models an animation value element with optional type and backwards attributes and a time child
 * that is either tmAbs (AbsoluteTimeValue) or tmPct (PercentTimeValue). The reading constructor
 * parses the attributes through TimeAnimationValueTypeParser and BooleanConverter. It then walks
 * the children and builds each time child from a subtree reader, recording in timeKind which kind
 * was read. Writing checks the specified flags against defaults for attributes and uses timeKind
 * for children. CloneAnimationValue copies both child objects, so a copy can be changed without
 * touching the source.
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
    using System.ComponentModel;

    internal partial class TimeAnimationValue : ElementBase
    {
        public TimeAnimationValue()
        {
        }
        public TimeAnimationValue(System.Xml.XmlReader reader) :
                base(reader)
        {
            System.String attr;
            attr = reader.GetAttribute("type", "");
            // A missing or empty attribute leaves type at whatever value it already holds and
            // typeSpecified false.
            if (attr != null)
            {
                if (attr.Length > 0)
                {
                    this.type = TimeAnimationValueTypeParser.Parse(attr);
                    this.typeSpecified = true;
                }
            }
            attr = reader.GetAttribute("backwards", "");
            if (attr != null)
            {
                if (attr.Length > 0)
                {
                    // backwardsSpecified is set whatever the parsed value is, so an explicit
                    // backwards="false" is still recorded as specified and is written back out.
                    this.backwards = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(attr);
                    this.backwardsSpecified = true;
                }
            }
            System.Xml.XmlReader reader_original = reader;
            // skipped stops the loop from calling Read right after reader.Skip, which has already
            // positioned the reader on the next node.
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                if (reader.NodeType != System.Xml.XmlNodeType.Element) continue;
                skipped = ProcessElement(reader);
                // ProcessElement sees each element first; tmAbs and tmPct are only handled here
                // when it does not ask for a skip.
                if (skipped) 
                {
                    reader.Skip();
                }
                else
                if (reader.LocalName == "tmAbs")
                {
                    // The subtree reader shares the position of the outer reader, so the child
                    // constructor consuming it to EOF also moves the outer loop past the child's
                    // content.
                    System.Xml.XmlReader subReader = reader.ReadSubtree();
                    // This Read places the subtree reader on the child's start tag, where the
                    // child constructor expects to read its val attribute.
                    subReader.Read();
                    this.tmAbs = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AbsoluteTimeValue(subReader);
                    this.timeKind = TimeAnimationValue.TimeKind.Absolute;
                }
                else
                if (reader.LocalName == "tmPct")
                {
                    System.Xml.XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    this.tmPct = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.PercentTimeValue(subReader);
                    // If both tmAbs and tmPct appear, both fields are filled, but timeKind keeps
                    // the later one, and only that child is written.
                    this.timeKind = TimeAnimationValue.TimeKind.Percent;
                }
            }
            reader = reader_original;
        }
 
        protected override void ResetState()
        {

#pragma warning restore 162
            // These defaults are the baselines that WriteAttributes compares against when it
            // decides whether to omit an attribute.
            this.type = TimeAnimationValueTypeParser.GetDefault();
            this.backwards = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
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
 
        public override void WriteAttributes(System.IO.TextWriter sw)
        {
            // type is written when it differs from the default or was given on input. An
            // unspecified value equal to the default is omitted, while the same value read from
            // the document is written again.
            if (TimeAnimationValueTypeParser.NotEqual(this.type, TimeAnimationValueTypeParser.GetDefault()) || this.typeSpecified)
            {
                sw.Write(" type=\"");
                ElementBase.WriteValue(sw, type);
                sw.Write("\"");
            }
            // backwards is written when it is true or was specified. For example, a value of false
            // that was never specified is left out, but backwards="false" read from input is kept.
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(this.backwards, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || this.backwardsSpecified)
            {
                sw.Write(" backwards=\"");
                ElementBase.WriteValue(sw, backwards);
                sw.Write("\"");
            }
        }
 
        /// <summary>
        /// Only the child chosen by timeKind is written, even if the other time field holds a value.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter sw, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsmgr)
        {
            // Both writers are called, and each checks timeKind itself, so at most one of them
            // produces output.
            this.WriteAbsoluteTime(sw, nsmgr);
            this.WritePercentTime(sw, nsmgr);
        }
 
        public void WriteAbsoluteTime(System.IO.TextWriter sw, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsmgr)
        {
            if (this.timeKind == TimeKind.Absolute)
            {
                // The newline is written as soon as the kind matches, so a null tmAbs still leaves
                // a bare line break in the output.
                sw.Write("\n");
                if (this.tmAbs != null)
                {
                    this.tmAbs.Write(sw, "tmAbs", "http://schemas.openxmlformats.org/presentationml/2006/main", nsmgr);
                }
            }
        }
 
        public void WritePercentTime(System.IO.TextWriter sw, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsmgr)
        {
            if (this.timeKind == TimeKind.Percent)
            {
                sw.Write("\n");
                if (this.tmPct != null)
                {
                    this.tmPct.Write(sw, "tmPct", "http://schemas.openxmlformats.org/presentationml/2006/main", nsmgr);
                }
            }
        }
 
        public TimeAnimationValue CloneAnimationValue()
        {
            TimeAnimationValue cloned = new TimeAnimationValue();
            // The specified flags are copied along with the values, so the clone makes the same
            // choices about which attributes to omit in WriteAttributes.
            cloned.type = this.type;
            cloned.typeSpecified = this.typeSpecified;
            cloned.backwards = this.backwards;
            cloned.backwardsSpecified = this.backwardsSpecified;
            // The children are cloned rather than shared, so later edits to the clone's tmAbs or
            // tmPct do not reach this object.
            cloned.tmAbs = (this.tmAbs == null ? null : this.tmAbs.CloneAbsoluteTime());
            cloned.tmPct = (this.tmPct == null ? null : this.tmPct.ClonePercentTime());
            // Copying timeKind makes the clone write the same child as the source, even when both
            // time fields are set.
            cloned.timeKind = this.timeKind;
            return cloned;
        }
 
        public override ElementBase CloneElement()
        {
            return this.CloneAnimationValue();
        }
    }
}
