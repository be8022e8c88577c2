/*
 * Reads and writes an animation behavior element in the presentationml 2006 main namespace. The
 * XmlReader constructor copies up to eight optional attributes into value fields, each paired with
 * a has-flag, then walks the child elements and builds the cTn, tgtEl and attrNameLst children
 * from subtree readers. WriteAttributes writes an attribute only when its flag is set, and
 * WriteChildren writes the three children in a fixed order. CloneBehavior copies the same flag and
 * value pairs and asks each child for its own copy, so parsing, writing and cloning depend on the
 * flags staying in step with the values.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    using System;
    using System.IO;
    using System.Web;
    using System.Xml;
    using System.Xml.Serialization;
    using AttributeNameList = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.AttributeNameListElement;
    
    
    /// <remarks/>
    internal partial class AnimationBehavior
        : ElementBase
    {
        public AnimationBehavior()
        {
        }
        /// <summary>
        /// Builds the element from a reader positioned on its start tag: attributes first, then the
        /// child elements up to the end of the reader.
        /// </summary>
        public AnimationBehavior(System.Xml.XmlReader r)
            : base(r)
        {
            // Attributes must be read while r is still on the element's start tag, because the
            // child loop below moves the reader away. A missing attribute (null) and an empty one
            // both leave the has-flag false, so additive="" is not written back out.
            string s = r.GetAttribute("additive", "");
            if (s != null)
            {
                if (s.Length > 0)
                {
                    this.additiveType = AdditiveType.Parse(s);
                    this.hasAdditive = true;
                }
            }
            s = r.GetAttribute("accumulate", "");
            if (s != null)
            {
                if (s.Length > 0)
                {
                    this.accumulateType = AccumulateType.Parse(s);
                    this.hasAccumulate = true;
                }
            }
            s = r.GetAttribute("xfrmType", "");
            if (s != null)
            {
                if (s.Length > 0)
                {
                    this.transformType = TransformType.Parse(s);
                    this.hasTransformType = true;
                }
            }
            s = r.GetAttribute("from", "");
            if (s != null)
            {
                if(s.Length > 0)
                {
                    // from, to, by and rctx are stored as the attribute text, with no parsing or
                    // range check, unlike the enum-typed attributes that go through Parse.
                    this.fromValue = Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
                    this.hasFrom = true;
                }
            }
            s = r.GetAttribute("to", "");
            if (s != null)
            {
                if (s.Length > 0)
                {
                    this.toValue = Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
                    this.hasTo = true;
                }
            }
            s = r.GetAttribute("by", "");
            if (s != null)
            {
                if (s.Length > 0)
                {
                    this.byValue = Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
                    this.hasBy = true;
                }
            }
            s = r.GetAttribute("rctx", "");
            if (s != null)
            {
                if (s.Length > 0)
                {
                    this.rctxValue = Convert.ToString(s, System.Globalization.CultureInfo.InvariantCulture);
                    this.hasRctx = true;
                }
            }
            s = r.GetAttribute("override", "");
            if (s != null)
            {
                if (s.Length > 0)
                {
                    this.overrideType = OverrideType.Parse(s);
                    this.hasOverride = true;
                }
            }
            // Runs until the reader reaches EOF. When the reader is a ReadSubtree reader, as the
            // child builders in these files pass, that means the end of this element.
            XmlReader current = r;
            bool skipped = false;
            while (!current.EOF)
            {
                // After Skip the reader already sits on the next node, so the Read is left out for
                // one pass; reading again would step past that node unseen.
                if (!skipped)
                {
                    current.Read();
                }
                skipped = false;
                if (current.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // ProcessElement gets the first look at every start tag. True means the whole
                    // element is passed over with Skip, and false lets the name checks below
                    // handle it. An unmatched name is not skipped, so the next Read goes into its
                    // content.
                    skipped = this.ProcessElement(current);
                    if (skipped)
                    {
                        current.Skip();
                    }
                    else if (current.LocalName == "cTn")
                    {
                        // Local names are matched without checking the namespace, and a second cTn
                        // replaces the first. ReadSubtree limits the child to this element, and
                        // the extra Read moves the new reader from its initial state onto the cTn
                        // start tag.
                        XmlReader cTnReader = current.ReadSubtree();
                        cTnReader.Read();
                        this.commonTimeNode = new CommonTimeNode(cTnReader);
                    }
                    else if (current.LocalName == "tgtEl")
                    {
                        XmlReader tgtElReader = current.ReadSubtree();
                        tgtElReader.Read();
                        this.targetElement = new TargetElement(tgtElReader);
                    }
                    else if (current.LocalName == "attrNameLst")
                    {
                        XmlReader attrNameLstReader = current.ReadSubtree();
                        attrNameLstReader.Read();
                        this.attributeNameList = new AttributeNameList(attrNameLstReader);
                    }
                }
            }
        }
        /// <summary>
        /// Clears only the has-flags. The value fields keep their contents, but WriteAttributes and
        /// CloneBehavior ignore them until a flag is set again.
        /// </summary>
        override protected void ResetState()
        {
            this.hasAdditive = false;
            this.hasAccumulate = false;
            this.hasTransformType = false;
            this.hasFrom = false;
            this.hasTo = false;
            this.hasBy = false;
            this.hasRctx = false;
            this.hasOverride = false;
        }
        /// <summary>
        /// Gives cTn and tgtEl fresh empty objects but leaves attrNameLst as it is, so the first
        /// two children are non-null afterwards while attrNameLst may still be null.
        /// </summary>
        override protected void InitializeState()
        {
            this.commonTimeNode = new CommonTimeNode();
            this.targetElement = new TargetElement();
        }
        override protected void ClearState()
        {
        }
        public override void WriteElement(System.IO.TextWriter tw, string name, WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(tw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }
        public override void WriteElement(System.IO.TextWriter tw, string name, WriteContext context)
        {
            this.WriteElementCore(tw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        /// <summary>
        /// Attributes always come out in this fixed order (additive, accumulate, xfrmType, from,
        /// to, by, rctx, override), whatever their order in the source XML.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter tw)
        {
            if (this.hasAdditive)
            {
                tw.Write(" additive=\"");
                ElementBase.WriteValue(tw, this.additiveType);
                tw.Write("\"");
            }
            if (this.hasAccumulate)
            {
                tw.Write(" accumulate=\"");
                ElementBase.WriteValue(tw, this.accumulateType);
                tw.Write("\"");
            }
            if (this.hasTransformType)
            {
                tw.Write(" xfrmType=\"");
                ElementBase.WriteValue(tw, this.transformType);
                tw.Write("\"");
            }
            if (this.hasFrom)
            {
                tw.Write(" from=\"");
                ElementBase.WriteValue(tw, this.fromValue);
                tw.Write("\"");
            }
            if (this.hasTo)
            {
                tw.Write(" to=\"");
                ElementBase.WriteValue(tw, this.toValue);
                tw.Write("\"");
            }
            if (this.hasBy)
            {
                tw.Write(" by=\"");
                ElementBase.WriteValue(tw, this.byValue);
                tw.Write("\"");
            }
            if (this.hasRctx)
            {
                tw.Write(" rctx=\"");
                ElementBase.WriteValue(tw, this.rctxValue);
                tw.Write("\"");
            }
            if (this.hasOverride)
            {
                tw.Write(" override=\"");
                ElementBase.WriteValue(tw, this.overrideType);
                tw.Write("\"");
            }
        }
        /// <summary>
        /// Children are written as cTn, tgtEl, attrNameLst no matter how they were ordered or
        /// repeated in the input.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter tw, WriteContext context)
        {
            this.WriteCommonTimeNode(tw, context);
            this.WriteTargetElement(tw, context);
            this.WriteAttributeNameList(tw, context);
        }
        public void WriteCommonTimeNode(System.IO.TextWriter tw, WriteContext skew)
        {
            // The line break is written before the null check, so a missing cTn still adds an
            // empty line. The same holds for the tgtEl and attrNameLst writers.
            tw.Write("\n");
            if (this.commonTimeNode != null)
            {
                this.commonTimeNode.Write(tw, "cTn", "http://schemas.openxmlformats.org/presentationml/2006/main", skew);
            }
        }
        public void WriteTargetElement(System.IO.TextWriter tw, WriteContext skew)
        {
            tw.Write("\n");
            if (this.targetElement != null)
            {
                this.targetElement.Write(tw, "tgtEl", "http://schemas.openxmlformats.org/presentationml/2006/main", skew);
            }
        }
        public void WriteAttributeNameList(System.IO.TextWriter tw, WriteContext skew)
        {
            tw.Write("\n");
            if (this.attributeNameList != null)
            {
                this.attributeNameList.Write(tw, "attrNameLst", "http://schemas.openxmlformats.org/presentationml/2006/main", skew);
            }
        }
        /// <summary>
        /// Produces an independent copy. A value is copied only when its flag is set, and unflagged
        /// values stay at the defaults of the new instance.
        /// </summary>
        public AnimationBehavior CloneBehavior()
        {
            AnimationBehavior o = new AnimationBehavior();
            if (this.hasAdditive)
            {
                o.hasAdditive = true;
                o.additiveType = this.additiveType;
            }
            if (this.hasAccumulate)
            {
                o.hasAccumulate = true;
                o.accumulateType = this.accumulateType;
            }
            if (this.hasTransformType)
            {
                o.hasTransformType = true;
                o.transformType = this.transformType;
            }
            if (this.hasFrom)
            {
                o.hasFrom = true;
                o.fromValue = this.fromValue;
            }
            if (this.hasTo)
            {
                o.hasTo = true;
                o.toValue = this.toValue;
            }
            if (this.hasBy)
            {
                o.hasBy = true;
                o.byValue = this.byValue;
            }
            if (this.hasRctx)
            {
                o.hasRctx = true;
                o.rctxValue = this.rctxValue;
            }
            if (this.hasOverride)
            {
                o.hasOverride = true;
                o.overrideType = this.overrideType;
            }
            // Each child is copied through its own copy method (Clone, DeepCopy, CloneValues), and
            // a null child stays null in the copy.
            o.commonTimeNode = this.commonTimeNode == null ? null : this.commonTimeNode.Clone();
            o.targetElement = this.targetElement == null ? null : this.targetElement.DeepCopy();
            o.attributeNameList = this.attributeNameList == null ? null : this.attributeNameList.CloneValues();
            return o;
        }
        override public ElementBase CloneElement()
        {
            return this.CloneBehavior();
        }
    }
}
