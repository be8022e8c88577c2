/*
 * Reads a media timing node from XML and writes it back. The reading constructor parses four
 * optional attributes, then the cTn and tgtEl child elements, and WriteAttributes and
 * WriteChildren emit them again in the same order. Each attribute has a paired specified flag, set
 * only when the attribute was present and non-empty in the input. Because of that flag, an
 * attribute written out at its default value survives a round trip, while an unset default is left
 * out. ResetState holds those defaults, which WriteAttributes compares against, and DeepCopy
 * carries values, flags and children into a new instance.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    using RuntimeRest = RalraRa.OfficeWriter.PowerPointWriter.Parser;


    internal partial class CommonMediaNode : ElementBase
    {

        public CommonMediaNode()
        {
        }

        public CommonMediaNode(global::System.Xml.XmlReader r) : 
                base(r)
        {
            // An absent attribute gives null and an empty one gives "". In both cases the field is
            // left untouched and its specified flag stays false.
            string volValue = r.GetAttribute("vol", "");

            if ((volValue != null)) {
                if ((volValue.Length > 0)) {
                    this.vol = global::System.Convert.ToString(volValue, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.__volSpecified = true;
                }
            }
            string muteValue = r.GetAttribute("mute", "");

            if ((muteValue != null)) {
                if ((muteValue.Length > 0)) {
                    this.mute = RuntimeRest.OnOffConverter.Parse(muteValue);
                    this.__muteSpecified = true;
                }
            }
            string numSldValue = r.GetAttribute("numSld", "");

            if ((numSldValue != null)) {
                if ((numSldValue.Length > 0)) {
                    // Convert.ToUInt32 throws for text it can't parse or that falls outside
                    // 0..4294967295, for example FormatException for "abc" and OverflowException
                    // for "-1". That exception leaves the constructor.
                    this.numSld = global::System.Convert.ToUInt32(numSldValue, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.__numSldSpecified = true;
                }
            }
            string showWhenStoppedValue = r.GetAttribute("showWhenStopped", "");

            if ((showWhenStoppedValue != null)) {
                if ((showWhenStoppedValue.Length > 0)) {
                    this.showWhenStopped = RuntimeRest.OnOffConverter.Parse(showWhenStoppedValue);
                    this.__showWhenStoppedSpecified = true;
                }
            }
            // True means Skip has already advanced the reader. The next pass must then not call
            // Read again, or it would pass over the node that follows the skipped element.
            bool _skipped = false;
            // Reads until the reader's end, so it relies on r covering only this element, as the
            // subtree readers created below do for the children.
            while ((!r.EOF))
            {
                if ((!_skipped))
                {
                    r.Read();
                }
                _skipped = false;
                if ((r.NodeType != global::System.Xml.XmlNodeType.Element))
                {
                    continue;
                }
                // ProcessElement is asked first. When it claims the element, the whole element is
                // skipped and the cTn and tgtEl checks don't run for it.
                _skipped = ProcessElement(r);
                if (_skipped)
                {
                    r.Skip();
                    continue;
                }

                if ((r.LocalName == "cTn"))
                {
                    // The subtree reader limits the child's constructor to this element's content,
                    // and its first Read puts it on the element itself. A repeated cTn replaces
                    // the earlier one.
                    global::System.Xml.XmlReader cTnReader = r.ReadSubtree();
                    cTnReader.Read();
                    this.cTn = new CommonTimeNode(cTnReader);
                }
                else if ((r.LocalName == "tgtEl"))
                {
                    global::System.Xml.XmlReader tgtElReader = r.ReadSubtree();
                    tgtElReader.Read();
                    this.tgtEl = new TargetElement(tgtElReader);
                }
            }
        }

        protected override void ResetState()
        {
            // These defaults are the same values WriteAttributes compares against to decide
            // whether each attribute must be written.
            this.vol = global::System.Convert.ToString("50%", global::System.Globalization.CultureInfo.InvariantCulture);
            this.mute = RuntimeRest.OnOffConverter.Parse("false");
            this.numSld = global::System.Convert.ToUInt32("1", global::System.Globalization.CultureInfo.InvariantCulture);
            this.showWhenStopped = RuntimeRest.OnOffConverter.Parse("true");
        }

        protected override void InitializeState()
        {
            // Both children start as empty instances rather than null.
            this.cTn = new CommonTimeNode();
            this.tgtEl = new TargetElement();
        }

        protected override void ClearState()
        {
        }

#region Serialization
        public override void WriteElement(global::System.IO.TextWriter w, string tag, RuntimeRest.WriteContext parentNSDeclarations, bool declareNamespaces)
 {
            this.WriteElementCore(w, tag, "http://schemas.openxmlformats.org/presentationml/2006/main", parentNSDeclarations, declareNamespaces);
        }

        public override void WriteElement(global::System.IO.TextWriter w, string tag, RuntimeRest.WriteContext parentNSDeclarations)
 {
            this.WriteElementCore(w, tag, "http://schemas.openxmlformats.org/presentationml/2006/main", parentNSDeclarations);
        }

        public override void WriteAttributes(global::System.IO.TextWriter w)
 {
            // An attribute is written when it differs from its default or was present in the
            // input. For example, vol="50%" read from XML is written back because its flag is set,
            // while an untouched 50% default is omitted.
            if (((this.vol != global::System.Convert.ToString("50%", global::System.Globalization.CultureInfo.InvariantCulture)) 
                        || this.__volSpecified))
            {
                w.Write(" vol=\"");
                WriteValue(w, this.vol);
                w.Write("\"");
            }
            if ((RuntimeRest.OnOffConverter.IsTrue(RuntimeRest.OnOffConverter.NotEqual(this.mute, RuntimeRest.OnOffConverter.Parse("false"))) 
                        || this.__muteSpecified))
            {
                w.Write(" mute=\"");
                WriteValue(w, this.mute);
                w.Write("\"");
            }
            if (((this.numSld != global::System.Convert.ToUInt32("1", global::System.Globalization.CultureInfo.InvariantCulture)) 
                        || this.__numSldSpecified))
            {
                w.Write(" numSld=\"");
                WriteValue(w, this.numSld);
                w.Write("\"");
            }
            if ((RuntimeRest.OnOffConverter.IsTrue(RuntimeRest.OnOffConverter.NotEqual(this.showWhenStopped, RuntimeRest.OnOffConverter.Parse("true"))) 
                        || this.__showWhenStoppedSpecified))
            {
                w.Write(" showWhenStopped=\"");
                WriteValue(w, this.showWhenStopped);
                w.Write("\"");
            }
        }

        public override void WriteChildren(global::System.IO.TextWriter w, RuntimeRest.WriteContext parentNSDeclarations)
 {
            // cTn is always written before tgtEl.
            this.WriteCommonTimeNode(w, parentNSDeclarations);
            this.WriteTargetElement(w, parentNSDeclarations);
        }

        public void WriteCommonTimeNode(global::System.IO.TextWriter w, RuntimeRest.WriteContext parentNSDeclarations)
 {
            // The newline is written even when cTn is null, which leaves only a blank line in the
            // output.
            w.Write("\n");
            if ((this.cTn != null))
            {
                this.cTn.Write(w, "cTn", "http://schemas.openxmlformats.org/presentationml/2006/main", parentNSDeclarations);
            }
        }

        public void WriteTargetElement(global::System.IO.TextWriter w, RuntimeRest.WriteContext parentNSDeclarations)
 {
            w.Write("\n");
            if ((this.tgtEl != null))
            {
                this.tgtEl.Write(w, "tgtEl", "http://schemas.openxmlformats.org/presentationml/2006/main", parentNSDeclarations);
            }
        }

#endregion

        #region CloneNodes
        public override ElementBase CloneElement()
        {
            return this.DeepCopy();
        }

        public CommonMediaNode DeepCopy()
        {
            CommonMediaNode result = new CommonMediaNode();
            result.vol = this.vol;
            // Copying the specified flags keeps the copy's attribute output identical to the
            // original's.
            result.__volSpecified = this.__volSpecified;
            result.mute = this.mute;
            result.__muteSpecified = this.__muteSpecified;
            result.numSld = this.numSld;
            result.__numSldSpecified = this.__numSldSpecified;
            result.showWhenStopped = this.showWhenStopped;
            result.__showWhenStoppedSpecified = this.__showWhenStoppedSpecified;
            // Null children stay null; otherwise each child is copied through its own copy method.
            result.cTn = ((this.cTn == null) ? null : this.cTn.Clone());
            result.tgtEl = ((this.tgtEl == null) ? null : this.tgtEl.DeepCopy());

            return result;
        }
        #endregion
    }
}
