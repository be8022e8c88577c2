using System;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main; namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class HslColorTransform : ElementBase, IColorTransform, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
    {
        /// <summary>
        /// Builds an empty instance with every child null, used by CloneTransform before its fields
        /// are filled in.
        /// </summary>
        public HslColorTransform () { }
        /// <summary>
        /// Reads an HSL colour transform from r. The reader is expected to be positioned on this
        /// element. On return it has been read to the end of its input.
        /// </summary>
        public HslColorTransform (System.Xml.XmlReader r)
            : base (r)
        {
            // The attributes are read before the child loop, while the reader still sits on this
            // element. Once the loop advances, GetAttribute would refer to a different node.
            string name = r.GetAttribute("hue", "");
            // An empty attribute is treated the same as a missing one. Its value and its presence
            // flag keep their defaults.
            if (name != null && name.Length > 0)
            {
                // Hue is parsed as an integer with the invariant culture. Text that is not a whole
                // number throws FormatException, and a value beyond the Int32 range throws
                // OverflowException, which aborts the whole constructor.
                this.bpf = System.Convert.ToInt32(name, System.Globalization.CultureInfo.InvariantCulture);
                // Records that hue was present in the source, separately from its value.
                this.bpg = true;
            }
            name = r.GetAttribute("sat", "");
            if (name != null && name.Length > 0)
            {
                // Unlike hue, sat is kept as the raw attribute text, so any non-empty string is
                // accepted without a range or format check.
                this.bph = System.Convert.ToString(name, System.Globalization.CultureInfo.InvariantCulture);
                // Records that sat was present in the source, separately from its value.
                this.bpi = true;
            }
            name = r.GetAttribute("lum", "");
            if (name != null && name.Length > 0)
            {
                // Lum is also kept as text, in the same way as sat.
                this.bpj = System.Convert.ToString(name, System.Globalization.CultureInfo.InvariantCulture);
                // Records that lum was present in the source, separately from its value.
                this.bpk = true;
            }
            // Tracks whether the reader already sits on the next node. After ᜀ(r) accepts an
            // element, r.Skip() has already moved past it, so the next pass must not call r.Read()
            // again or a sibling node would be lost.
            bool handled = false;
            // Reads every remaining node until the end of input. Elements with names not listed
            // below fall through and are passed over one node at a time.
            while (!r.EOF)
            {
                if (!handled)
                    r.Read();
                handled = false;
                if (r.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // ᜀ(r) is offered each element first, before the named cases below. When it
                    // returns true, that element is consumed whole and none of the named branches
                    // see it.
                    handled = this.ProcessElement(r);
                    if (handled)
                        r.Skip();
                    else if(r.LocalName == "tint")
                    {
                        // Each child gets its own subtree reader so its constructor cannot read
                        // past the element's end tag. The nested Read() places that reader on the
                        // child element before it is handed over.
                        System.Xml.XmlReader nestedReader0 = r.ReadSubtree();
                        nestedReader0.Read();
                        // If the same child name appears more than once, the later element
                        // replaces the earlier one, so only the last one survives.
                        this.bpl = new ColorScalar(nestedReader0);
                    }
                    else if(r.LocalName == "shade")
                    {
                        System.Xml.XmlReader nestedReader1 = r.ReadSubtree();
                        nestedReader1.Read();
                        this.bpm = new ColorScalar(nestedReader1);
                    }
                    else if(r.LocalName == "comp")
                    {
                        System.Xml.XmlReader nestedReader2 = r.ReadSubtree();
                        nestedReader2.Read();
                        this.bpn = new ColorComposite(nestedReader2);
                    }
                    else if(r.LocalName == "inv")
                    {
                        System.Xml.XmlReader nestedReader3 = r.ReadSubtree();
                        nestedReader3.Read();
                        this.bpo = new ColorInverse(nestedReader3);
                    }
                    else if(r.LocalName == "gray")
                    {
                        System.Xml.XmlReader nestedReader4 = r.ReadSubtree();
                        nestedReader4.Read();
                        this.bpp = new EmptyGraphicFrameLocks(nestedReader4);
                    }
                    else if(r.LocalName == "alpha")
                    {
                        System.Xml.XmlReader nestedReader5 = r.ReadSubtree();
                        nestedReader5.Read();
                        this.bpq = new ColorScalar(nestedReader5);
                    }
                    else if(r.LocalName == "alphaOff")
                    {
                        System.Xml.XmlReader nestedReader6 = r.ReadSubtree();
                        nestedReader6.Read();
                        this.bpr = new ValueElement2(nestedReader6);
                    }
                    else if(r.LocalName == "alphaMod")
                    {
                        System.Xml.XmlReader nestedReader7 = r.ReadSubtree();
                        nestedReader7.Read();
                        this.bps = new ColorFactor(nestedReader7);
                    }
                    else if(r.LocalName == "hue")
                    {
                        System.Xml.XmlReader nestedReader8 = r.ReadSubtree();
                        nestedReader8.Read();
                        this.bpt = new AngleTransform(nestedReader8);
                    }
                    else if(r.LocalName == "hueOff")
                    {
                        System.Xml.XmlReader nestedReader9 = r.ReadSubtree();
                        nestedReader9.Read();
                        this.bpu = new AngleOffsetTransform(nestedReader9);
                    }
                    else if(r.LocalName == "hueMod")
                    {
                        System.Xml.XmlReader nestedReader10 = r.ReadSubtree();
                        nestedReader10.Read();
                        this.bpv = new ColorFactor(nestedReader10);
                    }
                    else if(r.LocalName == "sat")
                    {
                        System.Xml.XmlReader nestedReader11 = r.ReadSubtree();
                        nestedReader11.Read();
                        this.bpw = new ColorEffect(nestedReader11);
                    }
                    else if(r.LocalName == "satOff")
                    {
                        System.Xml.XmlReader nestedReader12 = r.ReadSubtree();
                        nestedReader12.Read();
                        this.bpx = new ColorEffect(nestedReader12);
                    }
                    else if(r.LocalName == "satMod")
                    {
                        System.Xml.XmlReader nestedReader13 = r.ReadSubtree();
                        nestedReader13.Read();
                        this.bpy = new ColorEffect(nestedReader13);
                    }
                    else if(r.LocalName == "lum")
                    {
                        System.Xml.XmlReader nestedReader14 = r.ReadSubtree();
                        nestedReader14.Read();
                        this.bpz = new ColorEffect(nestedReader14);
                    }
                    else if(r.LocalName == "lumMod")
                    {
                        System.Xml.XmlReader nestedReader15 = r.ReadSubtree();
                        nestedReader15.Read();
                        this.bqa = new ColorEffect(nestedReader15);
                    }
                    else if(r.LocalName == "lumOff")
                    {
                        System.Xml.XmlReader nestedReader16 = r.ReadSubtree();
                        nestedReader16.Read();
                        this.bqb = new ColorEffect(nestedReader16);
                    }
                    else if(r.LocalName == "red")
                    {
                        System.Xml.XmlReader nestedReader17 = r.ReadSubtree();
                        nestedReader17.Read();
                        this.bqc = new ColorEffect(nestedReader17);
                    }
                    else if(r.LocalName == "redOff")
                    {
                        System.Xml.XmlReader nestedReader18 = r.ReadSubtree();
                        nestedReader18.Read();
                        this.bqd = new ColorEffect(nestedReader18);
                    }
                    else if(r.LocalName == "redMod")
                    {
                        System.Xml.XmlReader nestedReader19 = r.ReadSubtree();
                        nestedReader19.Read();
                        this.bqe = new ColorEffect(nestedReader19);
                    }
                    else if(r.LocalName == "green")
                    {
                        System.Xml.XmlReader nestedReader20 = r.ReadSubtree();
                        nestedReader20.Read();
                        this.bqf = new ColorEffect(nestedReader20);
                    }
                    else if(r.LocalName == "greenOff")
                    {
                        System.Xml.XmlReader nestedReader21 = r.ReadSubtree();
                        nestedReader21.Read();
                        this.bqg = new ColorEffect(nestedReader21);
                    }
                    else if(r.LocalName == "greenMod")
                    {
                        System.Xml.XmlReader nestedReader22 = r.ReadSubtree();
                        nestedReader22.Read();
                        this.bqh = new ColorEffect(nestedReader22);
                    }
                    else if(r.LocalName == "blue")
                    {
                        System.Xml.XmlReader nestedReader23 = r.ReadSubtree();
                        nestedReader23.Read();
                        this.bqi = new ColorEffect(nestedReader23);
                    }
                    else if(r.LocalName == "blueOff")
                    {
                        System.Xml.XmlReader nestedReader24 = r.ReadSubtree();
                        nestedReader24.Read();
                        this.bqj = new ColorEffect(nestedReader24);
                    }
                    else if(r.LocalName == "blueMod")
                    {
                        System.Xml.XmlReader nestedReader25 = r.ReadSubtree();
                        nestedReader25.Read();
                        this.bqk = new ColorEffect(nestedReader25);
                    }
                    else if(r.LocalName == "gamma")
                    {
                        System.Xml.XmlReader nestedReader26 = r.ReadSubtree();
                        nestedReader26.Read();
                        this.bql = new IgnoredContent(nestedReader26);
                    }
                    else if(r.LocalName == "invGamma")
                    {
                        System.Xml.XmlReader nestedReader27 = r.ReadSubtree();
                        nestedReader27.Read();
                        this.bqm = new GenericDrawingElement(nestedReader27);
                    }
                }
            }
        }
        /// <summary>
        /// Empty hook; nothing needs preparing before reading begins.
        /// </summary>
        protected override void ResetState ()
        {
        }
        /// <summary>
        /// Empty hook; nothing is finalised after reading.
        /// </summary>
        protected override void InitializeState ()
        {
        }
        /// <summary>
        /// Gives the choice list a fresh, empty list when reading starts. Items in that list are
        /// written before any named child.
        /// </summary>
        protected override void ClearState ()
        {
            // WriteChoices and CloneTransform both walk this list, so it must exist before either
            // of them runs on an instance built from XML.
            this.bqn = new System.Collections.Generic.List<ColorTransformItem>();
        }
        public ColorScalar Tint
        {
            get
            {
                return this.bpl;
            }
            set
            {
                this.bpl = value;
            }
        }
        public ColorScalar Shade
        {
            get
            {
                return this.bpm;
            }
            set
            {
                this.bpm = value;
            }
        }
        public ColorComposite Comp
        {
            get
            {
                return this.bpn;
            }
            set
            {
                this.bpn = value;
            }
        }
        public ColorInverse Inverse
        {
            get
            {
                return this.bpo;
            }
            set
            {
                this.bpo = value;
            }
        }
        public EmptyGraphicFrameLocks Gray
        {
            get
            {
                return this.bpp;
            }
            set
            {
                this.bpp = value;
            }
        }
        public ColorScalar Alpha
        {
            get
            {
                return this.bpq;
            }
            set
            {
                this.bpq = value;
            }
        }
        public ValueElement2 AlphaOff
        {
            get
            {
                return this.bpr;
            }
            set
            {
                this.bpr = value;
            }
        }
        public ColorFactor AlphaMod
        {
            get
            {
                return this.bps;
            }
            set
            {
                this.bps = value;
            }
        }
        public AngleTransform Hue
        {
            get
            {
                return this.bpt;
            }
            set
            {
                this.bpt = value;
            }
        }
        public AngleOffsetTransform HueOff
        {
            get
            {
                return this.bpu;
            }
            set
            {
                this.bpu = value;
            }
        }
        public ColorFactor HueMod
        {
            get
            {
                return this.bpv;
            }
            set
            {
                this.bpv = value;
            }
        }
        public ColorEffect Sat
        {
            get
            {
                return this.bpw;
            }
            set
            {
                this.bpw = value;
            }
        }
        public ColorEffect SatOff
        {
            get
            {
                return this.bpx;
            }
            set
            {
                this.bpx = value;
            }
        }
        public ColorEffect SatMod
        {
            get
            {
                return this.bpy;
            }
            set
            {
                this.bpy = value;
            }
        }
        public ColorEffect Lum
        {
            get
            {
                return this.bpz;
            }
            set
            {
                this.bpz = value;
            }
        }
        public ColorEffect LumMod
        {
            get
            {
                return this.bqa;
            }
            set
            {
                this.bqa = value;
            }
        }
        public ColorEffect LumOff
        {
            get
            {
                return this.bqb;
            }
            set
            {
                this.bqb = value;
            }
        }
        public ColorEffect Red
        {
            get
            {
                return this.bqc;
            }
            set
            {
                this.bqc = value;
            }
        }
        public ColorEffect RedOff
        {
            get
            {
                return this.bqd;
            }
            set
            {
                this.bqd = value;
            }
        }
        public ColorEffect RedMod
        {
            get
            {
                return this.bqe;
            }
            set
            {
                this.bqe = value;
            }
        }
        public ColorEffect Green
        {
            get
            {
                return this.bqf;
            }
            set
            {
                this.bqf = value;
            }
        }
        public ColorEffect GreenOff
        {
            get
            {
                return this.bqg;
            }
            set
            {
                this.bqg = value;
            }
        }
        public ColorEffect GreenMod
        {
            get
            {
                return this.bqh;
            }
            set
            {
                this.bqh = value;
            }
        }
        public ColorEffect Blue
        {
            get
            {
                return this.bqi;
            }
            set
            {
                this.bqi = value;
            }
        }
        public ColorEffect BlueOff
        {
            get
            {
                return this.bqj;
            }
            set
            {
                this.bqj = value;
            }
        }
        public ColorEffect BlueMod
        {
            get
            {
                return this.bqk;
            }
            set
            {
                this.bqk = value;
            }
        }
        public IgnoredContent Gamma
        {
            get
            {
                return this.bql;
            }
            set
            {
                this.bql = value;
            }
        }
        public GenericDrawingElement InvGamma
        {
            get
            {
                return this.bqm;
            }
            set
            {
                this.bqm = value;
            }
        }
        public override void WriteElement (System.IO.TextWriter w, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source, bool serializeRequiredNamespaces)
        {
            // Every element of this type is written in the DrawingML main namespace, whatever name
            // the caller passes in.
            this.WriteElementCore(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", source, serializeRequiredNamespaces);
        }
        public override void WriteElement (System.IO.TextWriter w, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            // Same as WriteElement, but without the serializeRequiredNamespaces argument.
            this.WriteElementCore(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        /// <summary>
        /// All three attributes are written on every call, whatever the presence flags say. An
        /// element read without sat therefore comes back out with a sat attribute holding the
        /// default value.
        /// </summary>
        public override void WriteAttributes (System.IO.TextWriter w)
        {
            w.Write(" hue=\"");
            ElementBase.WriteValue(w, this.bpf);
            w.Write("\"");
            w.Write(" sat=\"");
            ElementBase.WriteValue(w, this.bph);
            w.Write("\"");
            w.Write(" lum=\"");
            ElementBase.WriteValue(w, this.bpj);
            w.Write("\"");
        }
        /// <summary>
        /// The call order below fixes the order of child elements in the output. The choice list
        /// comes first, then tint through invGamma. Moving a call changes the element order in the
        /// written XML.
        /// </summary>
        public override void WriteChildren (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            // The items in the choice list are written ahead of every named child.
            this.WriteChoices(w, source);
            this.WriteTint(w, source);
            this.WriteShade(w, source);
            this.WriteComp(w, source);
            this.WriteInverse(w, source);
            this.WriteGray(w, source);
            this.WriteAlpha(w, source);
            this.WriteAlphaOff(w, source);
            this.WriteAlphaMod(w, source);
            this.WriteHue(w, source);
            this.WriteHueOff(w, source);
            this.WriteHueMod(w, source);
            this.WriteSat(w, source);
            this.WriteSatOff(w, source);
            this.WriteSatMod(w, source);
            this.WriteLum(w, source);
            this.WriteLumMod(w, source);
            this.WriteLumOff(w, source);
            this.WriteRed(w, source);
            this.WriteRedOff(w, source);
            this.WriteRedMod(w, source);
            this.WriteGreen(w, source);
            this.WriteGreenOff(w, source);
            this.WriteGreenMod(w, source);
            this.WriteBlue(w, source);
            this.WriteBlueOff(w, source);
            this.WriteBlueMod(w, source);
            this.WriteGamma(w, source);
            this.WriteInvGamma(w, source);
        }
        public void WriteTint (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            // The newline is written even when the child is null, so each absent child still
            // leaves a blank line in the output. The same holds for every WriteX method below.
            w.Write("\n");
            if(this.bpl != null)
                this.bpl.Write(w, "tint", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteShade (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bpm != null)
                this.bpm.Write(w, "shade", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteComp (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bpn != null)
                this.bpn.Write(w, "comp", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteInverse (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bpo != null)
                this.bpo.Write(w, "inv", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteGray (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bpp != null)
                this.bpp.Write(w, "gray", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteAlpha (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bpq != null)
            {
                this.bpq.Write(w, "alpha", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
            }
        }
        public void WriteAlphaOff (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bpr != null)
                this.bpr.Write(w, "alphaOff", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteAlphaMod (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bps != null)
                this.bps.Write(w, "alphaMod", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteHue (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bpt != null)
                this.bpt.Write(w, "hue", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteHueOff (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bpu != null)
                this.bpu.Write(w, "hueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteHueMod (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bpv != null)
                this.bpv.Write(w, "hueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteSat (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bpw != null)
                this.bpw.Write(w, "sat", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteSatOff (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bpx != null)
                this.bpx.Write(w, "satOff", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteSatMod (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bpy != null)
                this.bpy.Write(w, "satMod", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteLum (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bpz != null)
                this.bpz.Write(w, "lum", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteLumMod (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bqa != null)
                this.bqa.Write(w, "lumMod", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteLumOff (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bqb != null)
                this.bqb.Write(w, "lumOff", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteRed (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bqc != null)
                this.bqc.Write(w, "red", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteRedOff (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bqd != null)
                this.bqd.Write(w, "redOff", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteRedMod (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bqe != null)
                this.bqe.Write(w, "redMod", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteGreen (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bqf != null)
                this.bqf.Write(w, "green", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteGreenOff (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bqg != null)
                this.bqg.Write(w, "greenOff", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteGreenMod (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bqh != null)
                this.bqh.Write(w, "greenMod", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteBlue (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bqi != null)
                this.bqi.Write(w, "blue", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteBlueOff (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bqj != null)
                this.bqj.Write(w, "blueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteBlueMod (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bqk != null)
                this.bqk.Write(w, "blueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteGamma (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bql != null)
                this.bql.Write(w, "gamma", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteInvGamma (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.bqm != null)
                this.bqm.Write(w, "invGamma", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteChoices (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            // A null list writes nothing at all, not even newlines.
            if(this.bqn != null)
            {
                foreach(var o in this.bqn)
                {
                    // Each entry gets a leading newline, even a null one that is then left out of
                    // the output.
                    w.Write("\n");
                    if(o != null)
                        o.Write(w, this.GetElementName("EG_ColorTransform", o.GetType()), "http://schemas.openxmlformats.org/drawingml/2006/main", source);
                }
            }
        }
        /// <summary>
        /// Builds a deep copy. The scalar fields and presence flags are copied by value, and every
        /// child element goes through its own copy method, so editing the copy leaves the source
        /// unchanged.
        /// </summary>
        public HslColorTransform CloneTransform ()
        {
            var c = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColorTransform ();
            // The presence flags are copied along with their values, so the copy keeps the
            // source's record of which attributes were present.
            c.bpf = this.bpf;
            c.bpg = this.bpg;
            c.bph = this.bph;
            c.bpi = this.bpi;
            c.bpj = this.bpj;
            c.bpk = this.bpk;
            // Null children stay null in the copy; the copy method is called only on non-null
            // ones.
            c.bpl = this.bpl == null ? null : this.bpl.CloneTyped();
            c.bpm = this.bpm == null ? null : this.bpm.CloneTyped();
            c.bpn = this.bpn == null ? null : this.bpn.CloneTyped();
            c.bpo = this.bpo == null ? null : this.bpo.CloneTyped();
            // The gray child is copied through CreateEmpty rather than through a copy method, as
            // the code stands.
            c.bpp = this.bpp == null ? null : this.bpp.CreateEmpty();
            c.bpq = this.bpq == null ? null : this.bpq.CloneTyped();
            c.bpr = this.bpr == null ? null : this.bpr.CreateCopy();
            c.bps = this.bps == null ? null : this.bps.CloneTyped();
            c.bpt = this.bpt == null ? null : this.bpt.CloneTyped();
            c.bpu = this.bpu == null ? null : this.bpu.CloneTyped();
            c.bpv = this.bpv == null ? null : this.bpv.CloneTyped();
            c.bpw = this.bpw == null ? null : this.bpw.CloneTyped();
            c.bpx = this.bpx == null ? null : this.bpx.CloneTyped();
            c.bpy = this.bpy == null ? null : this.bpy.CloneTyped();
            c.bpz = this.bpz == null ? null : this.bpz.CloneTyped();
            c.bqa = this.bqa == null ? null : this.bqa.CloneTyped();
            c.bqb = this.bqb == null ? null : this.bqb.CloneTyped();
            c.bqc = this.bqc == null ? null : this.bqc.CloneTyped();
            c.bqd = this.bqd == null ? null : this.bqd.CloneTyped();
            c.bqe = this.bqe == null ? null : this.bqe.CloneTyped();
            c.bqf = this.bqf == null ? null : this.bqf.CloneTyped();
            c.bqg = this.bqg == null ? null : this.bqg.CloneTyped();
            c.bqh = this.bqh == null ? null : this.bqh.CloneTyped();
            c.bqi = this.bqi == null ? null : this.bqi.CloneTyped();
            c.bqj = this.bqj == null ? null : this.bqj.CloneTyped();
            c.bqk = this.bqk == null ? null : this.bqk.CloneTyped();
            c.bql = this.bql == null ? null : this.bql.CreateCopy();
            c.bqm = this.bqm == null ? null : this.bqm.Clone();
            // Walks the source's choice list with no null check, so this.bqn must be non-null
            // here. Each entry is copied through ᜆ and cast back to ColorTransformItem before it
            // is added to c.bqn.
            foreach(var o in this.bqn)
                 c.bqn.Add ((ColorTransformItem)o.Clone());
            return c;
        }
        /// <summary>
        /// Explicit interface implementation. It hands back the same deep copy as CloneTransform,
        /// typed as IColorTransform.
        /// </summary>
        IColorTransform IColorTransform.Clone ()
        {
            return this.CloneTransform();
        }
        /// <summary>
        /// Base-class override that also goes through CloneTransform, so all clone paths give the
        /// same result.
        /// </summary>
        public override ElementBase CloneElement ()
        {
            return this.CloneTransform();
        }
    }
}
