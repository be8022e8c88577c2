namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    internal partial class OuterShadowEffect : ElementBase, ICopyable, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
    {
        public OuterShadowEffect() {
        }
        
        public OuterShadowEffect(global::System.Xml.XmlReader r
) :
            base(r)
        {
            {
                // The empty namespace argument matches only unprefixed attributes, which is how
                // these appear on the element.
                string attrValue = r.GetAttribute("blurRad", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    // A non-numeric value throws FormatException, and a value outside the Int64
                    // range throws OverflowException. Either one ends the constructor. An empty or
                    // missing attribute is skipped, so the field keeps its default.
                    this.csm = global::System.Convert.ToInt64(attrValue, global::System.Globalization.CultureInfo.InvariantCulture);
                    // This flag marks the attribute as present in the source. WriteAttributes then
                    // writes it back even when it holds the default. For example, dist="0" in the
                    // input comes back out as dist="0". A new object whose distance is 0 leaves
                    // dist out.
                    this.csn = true;
                }
                attrValue = r.GetAttribute("dist", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    this.cso = global::System.Convert.ToInt64(attrValue, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.csp = true;
                }
                attrValue = r.GetAttribute("dir", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    this.csq = global::System.Convert.ToInt32(attrValue, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.csr = true;
                }
                attrValue = r.GetAttribute("sx", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    // sx and sy are kept as the raw text, such as "100%", and are not parsed. They
                    // are compared as strings when written.
                    this.css = global::System.Convert.ToString(attrValue, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.cst = true;
                }
                attrValue = r.GetAttribute("sy", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    this.csu = global::System.Convert.ToString(attrValue, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.csv = true;
                }
                attrValue = r.GetAttribute("kx", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    this.csw = global::System.Convert.ToInt32(attrValue, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.ᜅ = true;
                }
                attrValue = r.GetAttribute("ky", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    this.csx = global::System.Convert.ToInt32(attrValue, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.csy = true;
                }
                attrValue = r.GetAttribute("algn", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    this.csz = AlignmentParser.Parse(attrValue);
                    this.cta = true;
                }
                attrValue = r.GetAttribute("rotWithShape", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    this.ctb = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(attrValue);
                    this.ᜈ = true;
                }
            }
            // This flag stops a second Read after Skip. Skip already moves the reader to the
            // following node, so another Read would pass over one sibling element.
            bool handled = false;
            while (!r.EOF)
            {
                if (!handled)
                {
                    r.Read();
                }
                handled = false;
                if ((r.NodeType != global::System.Xml.XmlNodeType.Element))
                {
                    continue;
                }
                // Children taken by this call are skipped whole. Only when it returns false are
                // they checked against the colour element names below.
                handled = this.ProcessElement(r);
                if (handled)
                {
                    r.Skip();
                    continue;
                }
                // If more than one colour element is present, each one is parsed and stored. The
                // kind is overwritten, though, so only the last colour is written back out. The
                // earlier colour objects stay in their fields and are still copied by CloneEffect.
                if ((r.LocalName == "scrgbClr"))
                {
                    // The sub-reader limits the colour parser to this element. The first Read
                    // places it on the colour element itself before the parser starts.
                    global::System.Xml.XmlReader subtree = r.ReadSubtree();
                    subtree.Read();
                    this.ctc = new SrgbColor2(subtree);
                    this.cti = OuterShadowEffect.ColorKind.ScrgbColor;
                }
                else if ((r.LocalName == "srgbClr"))
                {
                    global::System.Xml.XmlReader subtree = r.ReadSubtree();
                    subtree.Read();
                    this.ctd = new SrgbColor(subtree);
                    this.cti = OuterShadowEffect.ColorKind.SrgbColor;
                }
                else if ((r.LocalName == "hslClr"))
                {
                    global::System.Xml.XmlReader subtree = r.ReadSubtree();
                    subtree.Read();
                    this.cte = new HslColor(subtree);
                    this.cti = OuterShadowEffect.ColorKind.HslColor;
                }
                else if ((r.LocalName == "sysClr"))
                {
                    global::System.Xml.XmlReader subtree = r.ReadSubtree();
                    subtree.Read();
                    this.ctf = new ColorTransformSet(subtree);
                    this.cti = OuterShadowEffect.ColorKind.SystemColor;
                }
                else if ((r.LocalName == "schemeClr"))
                {
                    global::System.Xml.XmlReader subtree = r.ReadSubtree();
                    subtree.Read();
                    this.ctg = new SchemeColor(subtree);
                    this.cti = OuterShadowEffect.ColorKind.SchemeColor;
                }
                else if ((r.LocalName == "prstClr"))
                {
                    global::System.Xml.XmlReader subtree = r.ReadSubtree();
                    subtree.Read();
                    this.cth = new ColorTransformsElement(subtree);
                    this.cti = OuterShadowEffect.ColorKind.PresetColor;
                }
            }
        }
        
        /// <summary>
        /// These defaults must match the ones WriteAttributes compares against. If the two drift
        /// apart, attributes will be written when they should be left out, or left out when they
        /// should be written.
        /// </summary>
        protected override void ResetState()
        {
            this.csm = global::System.Convert.ToInt64("0", global::System.Globalization.CultureInfo.InvariantCulture);
            this.cso = global::System.Convert.ToInt64("0", global::System.Globalization.CultureInfo.InvariantCulture);
            this.csq = global::System.Convert.ToInt32("0", global::System.Globalization.CultureInfo.InvariantCulture);
            // The default is the literal string "100%". Any other spelling of the same scale, such
            // as "100.0%", counts as non-default and is always written.
            this.css = global::System.Convert.ToString("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            this.csu = global::System.Convert.ToString("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            this.csw = global::System.Convert.ToInt32("0", global::System.Globalization.CultureInfo.InvariantCulture);
            this.csx = global::System.Convert.ToInt32("0", global::System.Globalization.CultureInfo.InvariantCulture);
            this.csz = AlignmentParser.GetDefault();
            // rotWithShape defaults to true. For that reason only a false value, or one read from
            // the source, is written.
            this.ctb = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true");
        }
        
        protected override void InitializeState()
        {
        }
        
        protected override void ClearState()
        {
        }
        
        public override void WriteElement(
                    global::System.IO.TextWriter w, 
                    string nsf, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext ms, 
                    bool s)
        {
            this.WriteElementCore(w, nsf, "http://schemas.openxmlformats.org/drawingml/2006/main", ms, s);
        }
        
        public override void WriteElement(
                    global::System.IO.TextWriter w, 
                    string nsf, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext ms)
        {
            this.WriteElementCore(w, nsf, "http://schemas.openxmlformats.org/drawingml/2006/main", ms);
        }
        
        public override void WriteAttributes(global::System.IO.TextWriter w)
        {
            // Each attribute is written when it differs from its default or was present when read.
            // This keeps round-trips of explicit default values intact.
            if (((this.csm != global::System.Convert.ToInt64("0", global::System.Globalization.CultureInfo.InvariantCulture)) 
                        || this.csn))
            {
                w.Write(" blurRad=\"");
                ElementBase.WriteValue(w, ((object)(this.csm)));
                w.Write("\"");
            }
            if (((this.cso != global::System.Convert.ToInt64("0", global::System.Globalization.CultureInfo.InvariantCulture)) 
                        || this.csp))
            {
                w.Write(" dist=\"");
                ElementBase.WriteValue(w, ((object)(this.cso)));
                w.Write("\"");
            }
            if (((this.csq != global::System.Convert.ToInt32("0", global::System.Globalization.CultureInfo.InvariantCulture)) 
                        || this.csr))
            {
                w.Write(" dir=\"");
                ElementBase.WriteValue(w, ((object)(this.csq)));
                w.Write("\"");
            }
            if (((this.css != global::System.Convert.ToString("100%", global::System.Globalization.CultureInfo.InvariantCulture)) 
                        || this.cst))
            {
                w.Write(" sx=\"");
                ElementBase.WriteValue(w, ((object)(this.css)));
                w.Write("\"");
            }
            if (((this.csu != global::System.Convert.ToString("100%", global::System.Globalization.CultureInfo.InvariantCulture)) 
                        || this.csv))
            {
                w.Write(" sy=\"");
                ElementBase.WriteValue(w, ((object)(this.csu)));
                w.Write("\"");
            }
            if (((this.csw != global::System.Convert.ToInt32("0", global::System.Globalization.CultureInfo.InvariantCulture)) 
                        || this.ᜅ))
            {
                w.Write(" kx=\"");
                ElementBase.WriteValue(w, ((object)(this.csw)));
                w.Write("\"");
            }
            if (((this.csx != global::System.Convert.ToInt32("0", global::System.Globalization.CultureInfo.InvariantCulture)) 
                        || this.csy))
            {
                w.Write(" ky=\"");
                ElementBase.WriteValue(w, ((object)(this.csx)));
                w.Write("\"");
            }
            // The alignment is written when this check passes or when the algn flag was set during
            // reading.
            if ((AlignmentParser.NotEqual(this.csz, AlignmentParser.GetDefault()) 
                        || this.cta))
            {
                w.Write(" algn=\"");
                ElementBase.WriteValue(w, ((object)(this.csz)));
                w.Write("\"");
            }
            // rotWithShape is written when this check passes or when the attribute was set during
            // reading.
            if ((RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(this.ctb, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true"))) 
                        || this.ᜈ))
            {
                w.Write(" rotWithShape=\"");
                ElementBase.WriteValue(w, ((object)(this.ctb)));
                w.Write("\"");
            }
        }
        
        /// <summary>
        /// Every colour writer is called. Each one emits output only when the stored kind matches
        /// its own, so at most one colour element is written. The order of these calls has no
        /// effect on the output.
        /// </summary>
        public override void WriteChildren(
                    global::System.IO.TextWriter w, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext ms)
        {
            this.WriteScrgbColor(w, ms);
            this.WriteSrgbColor(w, ms);
            this.WriteHslColor(w, ms);
            this.WriteSysColor(w, ms);
            this.WriteSchemeColor(w, ms);
            this.WritePresetColor(w, ms);
        }
        
        public void WriteScrgbColor(
                    global::System.IO.TextWriter w, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext ms)
        {
            if ((this.cti == OuterShadowEffect.ColorKind.ScrgbColor))
            {
                // The newline is written whenever the kind matches, even if the colour object is
                // null. In that case it is the only output.
                w.Write("\n");
                if ((this.ctc != null))
                {
                    this.ctc.Write(w, "scrgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ms);
                }
            }
        }
        
        public void WriteSrgbColor(
                    global::System.IO.TextWriter w, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext ms)
        {
            if ((this.cti == OuterShadowEffect.ColorKind.SrgbColor))
            {
                // As with scrgbClr, the newline comes before the null check.
                w.Write("\n");
                if ((this.ctd != null))
                {
                    this.ctd.Write(w, "srgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ms);
                }
            }
        }
        
        public void WriteHslColor(
                    global::System.IO.TextWriter w, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext ms)
        {
            if ((this.cti == OuterShadowEffect.ColorKind.HslColor))
            {
                // As with scrgbClr, the newline comes before the null check.
                w.Write("\n");
                if ((this.cte != null))
                {
                    this.cte.Write(w, "hslClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ms);
                }
            }
        }
        
        public void WriteSysColor(
                    global::System.IO.TextWriter w, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext ms)
        {
            if ((this.cti == OuterShadowEffect.ColorKind.SystemColor))
            {
                // As with scrgbClr, the newline comes before the null check.
                w.Write("\n");
                if ((this.ctf != null))
                {
                    this.ctf.Write(w, "sysClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ms);
                }
            }
        }
        
        public void WriteSchemeColor(
                    global::System.IO.TextWriter w, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext ms)
        {
            if ((this.cti == OuterShadowEffect.ColorKind.SchemeColor))
            {
                // As with scrgbClr, the newline comes before the null check.
                w.Write("\n");
                if ((this.ctg != null))
                {
                    this.ctg.Write(w, "schemeClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ms);
                }
            }
        }
        
        public void WritePresetColor(
                    global::System.IO.TextWriter w, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext ms)
        {
            if ((this.cti == OuterShadowEffect.ColorKind.PresetColor))
            {
                // As with scrgbClr, the newline comes before the null check.
                w.Write("\n");
                if ((this.cth != null))
                {
                    this.cth.Write(w, "prstClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ms);
                }
            }
        }
        
        /// <summary>
        /// The presence flags are copied along with the values, so the copy writes exactly the same
        /// attributes as the source. Colour children are copied through their own copy methods, and
        /// null stays null. The kind is copied as well, so the copy writes the same colour element.
        /// </summary>
        public OuterShadowEffect CloneEffect()
        {
            OuterShadowEffect copy = new OuterShadowEffect();
            copy.csm = this.csm;
            copy.csn = this.csn;
            copy.cso = this.cso;
            copy.csp = this.csp;
            copy.csq = this.csq;
            copy.csr = this.csr;
            copy.css = this.css;
            copy.cst = this.cst;
            copy.csu = this.csu;
            copy.csv = this.csv;
            copy.csw = this.csw;
            copy.ᜅ = this.ᜅ;
            copy.csx = this.csx;
            copy.csy = this.csy;
            copy.csz = this.csz;
            copy.cta = this.cta;
            copy.ctb = this.ctb;
            copy.ᜈ = this.ᜈ;
            copy.ctc = this.ctc == null ? null : this.ctc.CloneTyped();
            copy.ctd = this.ctd == null ? null : this.ctd.DeepCopy();
            copy.cte = this.cte == null ? null : this.cte.DeepCopy();
            copy.ctf = this.ctf == null ? null : this.ctf.DeepClone();
            copy.ctg = this.ctg == null ? null : this.ctg.Clone();
            copy.cth = this.cth == null ? null : this.cth.DeepCopy();
            copy.cti = this.cti;
            return copy;
        }
        
        /// <summary>
        /// The explicit interface member and the override below both return the same kind of copy.
        /// </summary>
        ICopyable ICopyable.Copy()
        {
            return this.CloneEffect();
        }
        
        public override ElementBase CloneElement()
        {
            return this.CloneEffect();
        }
    }
}
