/*
 * Reads and writes a timing condition element made of optional evt and delay attributes plus one
 * of three children: tgtEl (TimingTarget), tn (RepeatCount) or rtn (RestartSetting). The reading
 * constructor takes the attributes first, evt through BwModeParser and delay as raw text. It then
 * scans the children, building each known one from a subtree reader and noting its kind in
 * childKind. Attributes are written only when flagged as specified, and children are written
 * according to childKind. CloneTimeCondition produces a copy with cloned child objects for
 * CloneElement.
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

    internal partial class TimeCondition : ElementBase
    {
        public TimeCondition()
        {
        }
        public TimeCondition(System.Xml.XmlReader reader) :
                base(reader)
        {
            System.String attr;
            attr = reader.GetAttribute("evt", "");
            if (attr != null)
            {
                // Empty attribute text counts as absent, so triggerEventSpecified stays false and
                // evt is not written back later.
                if (attr.Length > 0)
                {
                    this.triggerEvent = BwModeParser.Parse(attr);
                    this.triggerEventSpecified = true;
                }
            }
            attr = reader.GetAttribute("delay", "");
            if (attr != null)
            {
                if (attr.Length > 0)
                {
                    // delay is kept as the exact attribute text, with no conversion to a number or
                    // duration, and is written back unchanged.
                    this.delay = System.Convert.ToString(attr, System.Globalization.CultureInfo.InvariantCulture);
                    this.delaySpecified = true;
                }
            }
            System.Xml.XmlReader reader_original = reader;
            // The loop reads until the reader reports EOF. skipped prevents a second advance after
            // reader.Skip, which already sits on the next node, so that node is still examined.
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
                // Elements go to ProcessElement first; the three known children are only built
                // when it does not request a skip.
                if (skipped) 
                {
                    reader.Skip();
                }
                else
                if (reader.LocalName == "rtn")
                {
                    // Consuming the subtree through the child's constructor also advances the
                    // shared outer reader past the child, so the outer loop resumes after it.
                    System.Xml.XmlReader subReader = reader.ReadSubtree();
                    // This Read moves the new subtree reader onto the child's start tag so the
                    // child constructor can read its attributes.
                    subReader.Read();
                    this.returnElement = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.RestartSetting(subReader);
                    // childKind records which of the three children was parsed last; only that child is
                    // written, even if another field is still set.
                    this.childKind = ChildKind.RuntimeNode;
                }
                else
                if (reader.LocalName == "tgtEl")
                {
                    System.Xml.XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    this.targetElement = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimingTarget(subReader);
                    this.childKind = ChildKind.TargetElement;
                }
                else
                if (reader.LocalName == "tn")
                {
                    System.Xml.XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    // A repeated or mixed set of children keeps every parsed object, but childKind
                    // is overwritten each time; with tgtEl followed by tn, for example, only tn is
                    // written.
                    this.timeNode = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.RepeatCount(subReader);
                    this.childKind = ChildKind.TimeNode;
                }
            }
            reader = reader_original;
        }
 
        protected override void ResetState()
        {

#pragma warning restore 162
            // Clearing both flags makes WriteAttributes omit evt and delay until they are set
            // again.
            triggerEventSpecified = false;
            delaySpecified = false;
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
            // Unlike TimeAnimationValue, there is no comparison with a default value here; only
            // the flag decides whether evt or delay appears.
            if (this.triggerEventSpecified)
            {
                sw.Write(" evt=\"");
                ElementBase.WriteValue(sw, triggerEvent);
                sw.Write("\"");
            }
            if (this.delaySpecified)
            {
                sw.Write(" delay=\"");
                ElementBase.WriteValue(sw, delay);
                sw.Write("\"");
            }
        }
 
        /// <summary>
        /// All three writers run, but only the one matching childKind produces output, and it emits the
        /// newline even when its child is null.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter sw, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsmgr)
        {
            // The output order is fixed as tgtEl, tn, rtn no matter what order the children were
            // read in, but since only one kind matches, the order matters only if childKind
            // changes.
            this.WriteTargetElement(sw, nsmgr);
            this.WriteTimeNodeElement(sw, nsmgr);
            this.WriteReturnElement(sw, nsmgr);
        }
 
        public void WriteTargetElement(System.IO.TextWriter sw, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsmgr)
        {
            // Each writer tests childKind on its own; the null check comes after the newline is
            // written.
            if (this.childKind == ChildKind.TargetElement)
            {
                sw.Write("\n");
                if (this.targetElement != null)
                {
                    this.targetElement.Write(sw, "tgtEl", "http://schemas.openxmlformats.org/presentationml/2006/main", nsmgr);
                }
            }
        }
 
        public void WriteTimeNodeElement(System.IO.TextWriter sw, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsmgr)
        {
            if (this.childKind == ChildKind.TimeNode)
            {
                sw.Write("\n");
                if (this.timeNode != null)
                {
                    this.timeNode.Write(sw, "tn", "http://schemas.openxmlformats.org/presentationml/2006/main", nsmgr);
                }
            }
        }
 
        public void WriteReturnElement(System.IO.TextWriter sw, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nsmgr)
        {
            if (this.childKind == ChildKind.RuntimeNode)
            {
                sw.Write("\n");
                if (this.returnElement != null)
                {
                    this.returnElement.Write(sw, "rtn", "http://schemas.openxmlformats.org/presentationml/2006/main", nsmgr);
                }
            }
        }
 
        public TimeCondition CloneTimeCondition()
        {
            TimeCondition cloned = new TimeCondition();
            // Values are copied only when their flag is set; otherwise the clone keeps its freshly
            // constructed defaults, and the unflagged values are not carried over.
            if (this.triggerEventSpecified)
            {
                cloned.triggerEventSpecified = true;
                cloned.triggerEvent = this.triggerEvent;
            }
            if (this.delaySpecified)
            {
                cloned.delaySpecified = true;
                cloned.delay = this.delay;
            }
            // Each child is deep-copied through its own clone method, and a null child stays null
            // in the copy.
            cloned.targetElement = (this.targetElement == null ? null : this.targetElement.CloneTarget());
            cloned.timeNode = (this.timeNode == null ? null : this.timeNode.CloneRepeatCount());
            cloned.returnElement = (this.returnElement == null ? null : this.returnElement.CloneRestartSetting());
            // Copying childKind keeps the clone writing the same child as the source.
            cloned.childKind = this.childKind;
            return cloned;
        }
 
        public override ElementBase CloneElement()
        {
            return this.CloneTimeCondition();
        }
    }
}
