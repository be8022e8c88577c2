/*
 * Parses a DrawingML outer-shadow element from an XmlReader and writes it back as XML in the
 * drawingml/2006/main namespace. It also deep-copies the element. The constructor reads nine
 * attributes first, each into a value field plus a matching Specified flag. It then walks the
 * child elements and keeps at most one color child as current, recording which one in colorKind.
 * WriteAttributes and ResetState share the same default values, so an attribute is emitted only
 * when it differs from its default or was present in the input. WriteChildren calls all six color
 * writers, and each writer produces output only when colorKind matches its own kind.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    internal partial class OuterShadowEffect : ElementBase, ICopyable, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
    {
        /// <summary>
        /// Used by CloneEffect, which assigns every field itself afterwards.
        /// </summary>
        public OuterShadowEffect() {
        }
        
        /// <summary>
        /// Expects r to be positioned on the shadow element's start tag, because GetAttribute reads
        /// the current element. All attributes are therefore read before the child loop moves the
        /// reader away.
        /// </summary>
        public OuterShadowEffect(global::System.Xml.XmlReader r
) :
            base(r)
        {
            {
                // When an attribute is absent (null) or empty, its field and Specified flag are
                // left as they were. Only a non-empty value sets the flag.
                string attrValue = r.GetAttribute("blurRad", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    // Parsing is culture-invariant, so blurRad="50800" gives 50800. Text such as
                    // "abc" makes Convert throw FormatException, and a number beyond Int64 range
                    // throws OverflowException.
                    this.blurRad = global::System.Convert.ToInt64(attrValue, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.blurRadSpecified = true;
                }
                attrValue = r.GetAttribute("dist", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    this.dist = global::System.Convert.ToInt64(attrValue, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.distSpecified = true;
                }
                attrValue = r.GetAttribute("dir", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    // dir is parsed as Int32, so a value above 2147483647 throws OverflowException
                    // even though blurRad and dist accept Int64.
                    this.dir = global::System.Convert.ToInt32(attrValue, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.dirSpecified = true;
                }
                attrValue = r.GetAttribute("sx", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    // Convert.ToString on a string returns that string, so sx and sy are kept as
                    // raw text. For example, "50%" is stored and written back unchanged, with no
                    // numeric check.
                    this.sx = global::System.Convert.ToString(attrValue, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.sxSpecified = true;
                }
                attrValue = r.GetAttribute("sy", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    this.sy = global::System.Convert.ToString(attrValue, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.sySpecified = true;
                }
                attrValue = r.GetAttribute("kx", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    this.kx = global::System.Convert.ToInt32(attrValue, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.kxSpecified = true;
                }
                attrValue = r.GetAttribute("ky", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    this.ky = global::System.Convert.ToInt32(attrValue, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.kySpecified = true;
                }
                attrValue = r.GetAttribute("algn", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    // How unknown alignment text is handled is decided by AlignmentParser.Parse,
                    // not here.
                    this.algn = AlignmentParser.Parse(attrValue);
                    this.algnSpecified = true;
                }
                attrValue = r.GetAttribute("rotWithShape", "");
                if (((attrValue != null) 
                            && (attrValue.Length > 0)))
                {
                    // The attribute text goes to BooleanConverter.Parse, and rotWithShapeSpecified
                    // is set so the value is written back even when it equals the default.
                    this.rotWithShape = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(attrValue);
                    this.rotWithShapeSpecified = true;
                }
            }
            // handled records that the previous iteration already advanced the reader with Skip.
            // In that case Read must not be called again, or the sibling that follows a skipped
            // element would be jumped over.
            bool handled = false;
            while (!r.EOF)
            {
                if (!handled)
                {
                    // The loop stops when r reports EOF. With a subtree reader, like those built
                    // for the children below, that is the end of this element.
                    r.Read();
                }
                handled = false;
                // Text, whitespace, comments and end tags are passed over. Only element nodes are
                // considered.
                if ((r.NodeType != global::System.Xml.XmlNodeType.Element))
                {
                    continue;
                }
                // ProcessElement gets the first chance at every child element. If it claims the
                // element, Skip moves past the whole element, and the next iteration starts on the
                // following node without another Read.
                handled = this.ProcessElement(r);
                if (handled)
                {
                    r.Skip();
                    continue;
                }
                // Elements with other names are neither read nor skipped. The next Read steps into
                // their content, so their descendants are examined by this same loop.
                if ((r.LocalName == "scrgbClr"))
                {
                    // ReadSubtree limits the child's reader to this one element, and Read places
                    // it on the start tag before the child constructor runs. This matches the
                    // precondition of this constructor.
                    global::System.Xml.XmlReader subtree = r.ReadSubtree();
                    subtree.Read();
                    this.scrgbClr = new SrgbColor2(subtree);
                    // Each color child sets its own field and overwrites colorKind. If several
                    // appear, the last one decides what WriteChildren emits. The earlier fields
                    // stay set and are still copied by CloneEffect.
                    this.colorKind = OuterShadowEffect.ColorKind.ScrgbColor;
                }
                else if ((r.LocalName == "srgbClr"))
                {
                    global::System.Xml.XmlReader subtree = r.ReadSubtree();
                    subtree.Read();
                    this.srgbClr = new SrgbColor(subtree);
                    this.colorKind = OuterShadowEffect.ColorKind.SrgbColor;
                }
                else if ((r.LocalName == "hslClr"))
                {
                    global::System.Xml.XmlReader subtree = r.ReadSubtree();
                    subtree.Read();
                    this.hslClr = new HslColor(subtree);
                    this.colorKind = OuterShadowEffect.ColorKind.HslColor;
                }
                else if ((r.LocalName == "sysClr"))
                {
                    global::System.Xml.XmlReader subtree = r.ReadSubtree();
                    subtree.Read();
                    this.sysClr = new ColorTransformSet(subtree);
                    this.colorKind = OuterShadowEffect.ColorKind.SystemColor;
                }
                else if ((r.LocalName == "schemeClr"))
                {
                    global::System.Xml.XmlReader subtree = r.ReadSubtree();
                    subtree.Read();
                    this.schemeClr = new SchemeColor(subtree);
                    this.colorKind = OuterShadowEffect.ColorKind.SchemeColor;
                }
                else if ((r.LocalName == "prstClr"))
                {
                    global::System.Xml.XmlReader subtree = r.ReadSubtree();
                    subtree.Read();
                    this.prstClr = new ColorTransformsElement(subtree);
                    this.colorKind = OuterShadowEffect.ColorKind.PresetColor;
                }
            }
        }
        
        /// <summary>
        /// Sets the defaults: 0 for blurRad, dist, dir, kx and ky, "100%" for sx and sy,
        /// AlignmentParser.GetDefault for algn, and the parsed "true" for rotWithShape.
        /// WriteAttributes compares against these same values. The Specified flags and the color
        /// children are left untouched.
        /// </summary>
        protected override void ResetState()
        {
            this.blurRad = global::System.Convert.ToInt64("0", global::System.Globalization.CultureInfo.InvariantCulture);
            this.dist = global::System.Convert.ToInt64("0", global::System.Globalization.CultureInfo.InvariantCulture);
            this.dir = global::System.Convert.ToInt32("0", global::System.Globalization.CultureInfo.InvariantCulture);
            this.sx = global::System.Convert.ToString("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            this.sy = global::System.Convert.ToString("100%", global::System.Globalization.CultureInfo.InvariantCulture);
            this.kx = global::System.Convert.ToInt32("0", global::System.Globalization.CultureInfo.InvariantCulture);
            this.ky = global::System.Convert.ToInt32("0", global::System.Globalization.CultureInfo.InvariantCulture);
            this.algn = AlignmentParser.GetDefault();
            this.rotWithShape = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true");
        }
        
        /// <summary>
        /// Nothing extra to prepare for this element.
        /// </summary>
        protected override void InitializeState()
        {
        }
        
        /// <summary>
        /// Nothing extra to release for this element.
        /// </summary>
        protected override void ClearState()
        {
        }
        
        /// <summary>
        /// The element name comes from the caller, and the namespace is fixed to DrawingML main.
        /// This overload forwards declareNamespaces and the other does not.
        /// </summary>
        public override void WriteElement(
                    global::System.IO.TextWriter w, 
                    string name, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, 
                    bool declareNamespaces)
        {
            this.WriteElementCore(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(
                    global::System.IO.TextWriter w, 
                    string name, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteElementCore(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        
        /// <summary>
        /// An attribute is written when its value differs from the ResetState default or its
        /// Specified flag is set. So a parsed dist="0" is still written, but a field set to 0 in
        /// code without the flag is omitted. Attributes always appear in this fixed order.
        /// </summary>
        public override void WriteAttributes(global::System.IO.TextWriter w)
        {
            if (((this.blurRad != global::System.Convert.ToInt64("0", global::System.Globalization.CultureInfo.InvariantCulture)) 
                        || this.blurRadSpecified))
            {
                w.Write(" blurRad=\"");
                ElementBase.WriteValue(w, ((object)(this.blurRad)));
                w.Write("\"");
            }
            if (((this.dist != global::System.Convert.ToInt64("0", global::System.Globalization.CultureInfo.InvariantCulture)) 
                        || this.distSpecified))
            {
                w.Write(" dist=\"");
                ElementBase.WriteValue(w, ((object)(this.dist)));
                w.Write("\"");
            }
            if (((this.dir != global::System.Convert.ToInt32("0", global::System.Globalization.CultureInfo.InvariantCulture)) 
                        || this.dirSpecified))
            {
                w.Write(" dir=\"");
                ElementBase.WriteValue(w, ((object)(this.dir)));
                w.Write("\"");
            }
            // The string comparison is by value, so "100%" without the flag is dropped. An
            // equivalent spelling such as "100.0%" differs as text and is written.
            if (((this.sx != global::System.Convert.ToString("100%", global::System.Globalization.CultureInfo.InvariantCulture)) 
                        || this.sxSpecified))
            {
                w.Write(" sx=\"");
                ElementBase.WriteValue(w, ((object)(this.sx)));
                w.Write("\"");
            }
            if (((this.sy != global::System.Convert.ToString("100%", global::System.Globalization.CultureInfo.InvariantCulture)) 
                        || this.sySpecified))
            {
                w.Write(" sy=\"");
                ElementBase.WriteValue(w, ((object)(this.sy)));
                w.Write("\"");
            }
            if (((this.kx != global::System.Convert.ToInt32("0", global::System.Globalization.CultureInfo.InvariantCulture)) 
                        || this.kxSpecified))
            {
                w.Write(" kx=\"");
                ElementBase.WriteValue(w, ((object)(this.kx)));
                w.Write("\"");
            }
            if (((this.ky != global::System.Convert.ToInt32("0", global::System.Globalization.CultureInfo.InvariantCulture)) 
                        || this.kySpecified))
            {
                w.Write(" ky=\"");
                ElementBase.WriteValue(w, ((object)(this.ky)));
                w.Write("\"");
            }
            // Alignment equality is delegated to AlignmentParser.NotEqual rather than the !=
            // operator used for the numeric fields.
            if ((AlignmentParser.NotEqual(this.algn, AlignmentParser.GetDefault()) 
                        || this.algnSpecified))
            {
                w.Write(" algn=\"");
                ElementBase.WriteValue(w, ((object)(this.algn)));
                w.Write("\"");
            }
            // NotEqual's result is passed through IsTrue. rotWithShape is therefore written only
            // when it differs from the parsed "true", or when it appeared in the input.
            if ((RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(this.rotWithShape, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true"))) 
                        || this.rotWithShapeSpecified))
            {
                w.Write(" rotWithShape=\"");
                ElementBase.WriteValue(w, ((object)(this.rotWithShape)));
                w.Write("\"");
            }
        }
        
        /// <summary>
        /// The six writers run in this fixed order. Each one checks colorKind, so at most one of
        /// them produces output.
        /// </summary>
        public override void WriteChildren(
                    global::System.IO.TextWriter w, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteScrgbColor(w, context);
            this.WriteSrgbColor(w, context);
            this.WriteHslColor(w, context);
            this.WriteSysColor(w, context);
            this.WriteSchemeColor(w, context);
            this.WritePresetColor(w, context);
        }
        
        public void WriteScrgbColor(
                    global::System.IO.TextWriter w, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext ms)
        {
            // The newline is written whenever the kind matches, even if the matching field is
            // null. In that case the output is only a line break.
            if ((this.colorKind == OuterShadowEffect.ColorKind.ScrgbColor))
            {
                w.Write("\n");
                if ((this.scrgbClr != null))
                {
                    // The child writes itself under the tag scrgbClr in the DrawingML main
                    // namespace, using the same context.
                    this.scrgbClr.Write(w, "scrgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ms);
                }
            }
        }
        
        public void WriteSrgbColor(
                    global::System.IO.TextWriter w, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext ms)
        {
            if ((this.colorKind == OuterShadowEffect.ColorKind.SrgbColor))
            {
                w.Write("\n");
                if ((this.srgbClr != null))
                {
                    this.srgbClr.Write(w, "srgbClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ms);
                }
            }
        }
        
        public void WriteHslColor(
                    global::System.IO.TextWriter w, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext ms)
        {
            if ((this.colorKind == OuterShadowEffect.ColorKind.HslColor))
            {
                w.Write("\n");
                if ((this.hslClr != null))
                {
                    this.hslClr.Write(w, "hslClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ms);
                }
            }
        }
        
        public void WriteSysColor(
                    global::System.IO.TextWriter w, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext ms)
        {
            if ((this.colorKind == OuterShadowEffect.ColorKind.SystemColor))
            {
                w.Write("\n");
                if ((this.sysClr != null))
                {
                    this.sysClr.Write(w, "sysClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ms);
                }
            }
        }
        
        public void WriteSchemeColor(
                    global::System.IO.TextWriter w, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext ms)
        {
            if ((this.colorKind == OuterShadowEffect.ColorKind.SchemeColor))
            {
                w.Write("\n");
                if ((this.schemeClr != null))
                {
                    this.schemeClr.Write(w, "schemeClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ms);
                }
            }
        }
        
        public void WritePresetColor(
                    global::System.IO.TextWriter w, 
                    RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext ms)
        {
            if ((this.colorKind == OuterShadowEffect.ColorKind.PresetColor))
            {
                w.Write("\n");
                if ((this.prstClr != null))
                {
                    this.prstClr.Write(w, "prstClr", "http://schemas.openxmlformats.org/drawingml/2006/main", ms);
                }
            }
        }
        
        /// <summary>
        /// Value fields and flags are copied directly. sx and sy share their string instances,
        /// which is harmless because strings are immutable. Each color child is copied through its
        /// own type's copy method, and null stays null. All six are copied regardless of colorKind,
        /// so stale children from a multi-color input carry over.
        /// </summary>
        public OuterShadowEffect CloneEffect()
        {
            OuterShadowEffect copy = new OuterShadowEffect();
            copy.blurRad = this.blurRad;
            copy.blurRadSpecified = this.blurRadSpecified;
            copy.dist = this.dist;
            copy.distSpecified = this.distSpecified;
            copy.dir = this.dir;
            copy.dirSpecified = this.dirSpecified;
            copy.sx = this.sx;
            copy.sxSpecified = this.sxSpecified;
            copy.sy = this.sy;
            copy.sySpecified = this.sySpecified;
            copy.kx = this.kx;
            copy.kxSpecified = this.kxSpecified;
            copy.ky = this.ky;
            copy.kySpecified = this.kySpecified;
            copy.algn = this.algn;
            copy.algnSpecified = this.algnSpecified;
            copy.rotWithShape = this.rotWithShape;
            copy.rotWithShapeSpecified = this.rotWithShapeSpecified;
            copy.scrgbClr = this.scrgbClr == null ? null : this.scrgbClr.CloneTyped();
            copy.srgbClr = this.srgbClr == null ? null : this.srgbClr.DeepCopy();
            copy.hslClr = this.hslClr == null ? null : this.hslClr.DeepCopy();
            copy.sysClr = this.sysClr == null ? null : this.sysClr.DeepClone();
            copy.schemeClr = this.schemeClr == null ? null : this.schemeClr.Clone();
            copy.prstClr = this.prstClr == null ? null : this.prstClr.DeepCopy();
            // colorKind is copied last, so the copy writes the same color child as the original.
            copy.colorKind = this.colorKind;
            return copy;
        }
        
        /// <summary>
        /// Routes the ICopyable copy through CloneEffect, so both copy paths produce identical
        /// results.
        /// </summary>
        ICopyable ICopyable.Copy()
        {
            return this.CloneEffect();
        }
        
        /// <summary>
        /// Returns the same copy as CloneEffect, typed as the ElementBase the base class expects.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return this.CloneEffect();
        }
    }
}
