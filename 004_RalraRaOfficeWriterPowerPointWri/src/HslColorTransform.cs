/*
 * Parses a color element with hue, sat and lum attributes and a fixed set of named child elements
 * from an XmlReader, keeps each child in its own field behind a get/set property, and writes them
 * back out as XML text. Reading runs entirely in the reader constructor, which gives the base
 * class's ProcessElement the first chance at each child and otherwise dispatches on the local name
 * to build the typed child. Writing goes through WriteElement to WriteElementCore with the
 * DrawingML main namespace, while WriteAttributes emits the three attributes and WriteChildren
 * emits the transforms list before the named children in a fixed order. The transforms list is
 * created in ClearState and read by WriteChoices and CloneTransform, and CloneTransform backs both
 * clone entry points with a deep copy.
 */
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
        /// Leaves every field at its default, with the attribute flags false and the children null;
        /// CloneTransform builds its copy from this constructor and then fills each field.
        /// </summary>
        public HslColorTransform () { }
        /// <summary>
        /// Consumes the reader from its current position until EOF, so it is meant to receive a
        /// reader bounded to this one element, the way the child elements below are each handed a
        /// ReadSubtree reader.
        /// </summary>
        public HslColorTransform (System.Xml.XmlReader r)
            : base (r)
        {
            // GetAttribute with an empty namespace URI matches only an unprefixed attribute and
            // returns null when it is absent; null and empty string are both treated as not
            // specified, so the Specified flag stays false.
            string name = r.GetAttribute("hue", "");
            if (name != null && name.Length > 0)
            {
                // Parsed as an invariant-culture integer, so hue="5400000" gives hueValue 5400000
                // and sets hueSpecified; text that is not an integer throws FormatException and a
                // value past Int32 range throws OverflowException, which aborts the whole
                // construction.
                this.hueValue = System.Convert.ToInt32(name, System.Globalization.CultureInfo.InvariantCulture);
                this.hueSpecified = true;
            }
            name = r.GetAttribute("sat", "");
            if (name != null && name.Length > 0)
            {
                // The sat attribute is stored as text, not as a number, so whatever string the
                // source held is kept as it is for WriteAttributes.
                this.satValue = System.Convert.ToString(name, System.Globalization.CultureInfo.InvariantCulture);
                this.satSpecified = true;
            }
            name = r.GetAttribute("lum", "");
            if (name != null && name.Length > 0)
            {
                // As with sat, lum is kept as raw text and only marked specified when the
                // attribute is present and non-empty.
                this.lumValue = System.Convert.ToString(name, System.Globalization.CultureInfo.InvariantCulture);
                this.lumSpecified = true;
            }
            // Tracks whether the previous pass already moved the reader forward, so the loop does
            // not call Read a second time and step past the node that follows a skipped element.
            bool handled = false;
            while (!r.EOF)
            {
                // Only advances when the last element was not consumed by Skip; on the first pass
                // this moves the reader off the start tag it was positioned on.
                if (!handled)
                    r.Read();
                handled = false;
                if (r.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // The base class's ProcessElement gets the first chance at every element; when
                    // it claims one, Skip jumps past that element's whole content and leaves the
                    // reader on the next node, which is why handled suppresses the next Read.
                    handled = this.ProcessElement(r);
                    if (handled)
                        r.Skip();
                    else if(r.LocalName == "tint")
                    {
                        // Each branch opens a reader limited to the current element and calls Read
                        // once to put it on the start tag before the child type's constructor
                        // reads it; handled stays false, so the next pass calls r.Read on the
                        // outer reader.
                        System.Xml.XmlReader tintReader = r.ReadSubtree();
                        tintReader.Read();
                        // If tint appears more than once, each later occurrence replaces the
                        // field, so only the last one is kept; the same holds for every branch
                        // below.
                        this.tint = new ColorScalar(tintReader);
                    }
                    else if(r.LocalName == "shade")
                    {
                        System.Xml.XmlReader shadeReader = r.ReadSubtree();
                        shadeReader.Read();
                        this.shade = new ColorScalar(shadeReader);
                    }
                    else if(r.LocalName == "comp")
                    {
                        System.Xml.XmlReader compReader = r.ReadSubtree();
                        compReader.Read();
                        // The comp element is stored in the composite field, which the Comp
                        // property exposes and WriteComp writes back under the name comp.
                        this.composite = new ColorComposite(compReader);
                    }
                    else if(r.LocalName == "inv")
                    {
                        System.Xml.XmlReader invReader = r.ReadSubtree();
                        invReader.Read();
                        // The inv element goes to the inverse field and is written back under the
                        // name inv by WriteInverse.
                        this.inverse = new ColorInverse(invReader);
                    }
                    else if(r.LocalName == "gray")
                    {
                        System.Xml.XmlReader grayReader = r.ReadSubtree();
                        grayReader.Read();
                        // The gray child is held as an EmptyGraphicFrameLocks, the same type that
                        // the Gray property exposes and that CloneTransform reproduces with
                        // CreateEmpty.
                        this.gray = new EmptyGraphicFrameLocks(grayReader);
                    }
                    else if(r.LocalName == "alpha")
                    {
                        System.Xml.XmlReader alphaReader = r.ReadSubtree();
                        alphaReader.Read();
                        this.alpha = new ColorScalar(alphaReader);
                    }
                    else if(r.LocalName == "alphaOff")
                    {
                        System.Xml.XmlReader alphaOffReader = r.ReadSubtree();
                        alphaOffReader.Read();
                        // alphaOff is read into a ValueElement2, unlike alpha and alphaMod, and is
                        // copied with CreateCopy in CloneTransform.
                        this.alphaOff = new ValueElement2(alphaOffReader);
                    }
                    else if(r.LocalName == "alphaMod")
                    {
                        System.Xml.XmlReader alphaModReader = r.ReadSubtree();
                        alphaModReader.Read();
                        this.alphaMod = new ColorFactor(alphaModReader);
                    }
                    else if(r.LocalName == "hue")
                    {
                        System.Xml.XmlReader hueReader = r.ReadSubtree();
                        hueReader.Read();
                        // This hue element is stored apart from the hue attribute read above: the
                        // attribute lives in hueValue, the element in the hue field, and each is
                        // written back by its own method.
                        this.hue = new AngleTransform(hueReader);
                    }
                    else if(r.LocalName == "hueOff")
                    {
                        System.Xml.XmlReader hueOffReader = r.ReadSubtree();
                        hueOffReader.Read();
                        this.hueOff = new AngleOffsetTransform(hueOffReader);
                    }
                    else if(r.LocalName == "hueMod")
                    {
                        System.Xml.XmlReader hueModReader = r.ReadSubtree();
                        hueModReader.Read();
                        this.hueMod = new ColorFactor(hueModReader);
                    }
                    else if(r.LocalName == "sat")
                    {
                        System.Xml.XmlReader satReader = r.ReadSubtree();
                        satReader.Read();
                        // The sat element likewise sits in the sat field while the sat attribute
                        // text is in satValue, and the same split applies to lum below.
                        this.sat = new ColorEffect(satReader);
                    }
                    else if(r.LocalName == "satOff")
                    {
                        System.Xml.XmlReader satOffReader = r.ReadSubtree();
                        satOffReader.Read();
                        this.satOff = new ColorEffect(satOffReader);
                    }
                    else if(r.LocalName == "satMod")
                    {
                        System.Xml.XmlReader satModReader = r.ReadSubtree();
                        satModReader.Read();
                        this.satMod = new ColorEffect(satModReader);
                    }
                    else if(r.LocalName == "lum")
                    {
                        System.Xml.XmlReader lumReader = r.ReadSubtree();
                        lumReader.Read();
                        this.lum = new ColorEffect(lumReader);
                    }
                    else if(r.LocalName == "lumMod")
                    {
                        System.Xml.XmlReader lumModReader = r.ReadSubtree();
                        lumModReader.Read();
                        // The lumMod and lumOff branches parse in that order of tests but both
                        // only fill their own field, so the order of elements in the input has no
                        // effect on where they land.
                        this.lumMod = new ColorEffect(lumModReader);
                    }
                    else if(r.LocalName == "lumOff")
                    {
                        System.Xml.XmlReader lumOffReader = r.ReadSubtree();
                        lumOffReader.Read();
                        this.lumOff = new ColorEffect(lumOffReader);
                    }
                    else if(r.LocalName == "red")
                    {
                        System.Xml.XmlReader redReader = r.ReadSubtree();
                        redReader.Read();
                        // The red, green and blue families each read their element into a
                        // ColorEffect in the matching field, following the same pattern as sat and
                        // lum.
                        this.red = new ColorEffect(redReader);
                    }
                    else if(r.LocalName == "redOff")
                    {
                        System.Xml.XmlReader redOffReader = r.ReadSubtree();
                        redOffReader.Read();
                        this.redOff = new ColorEffect(redOffReader);
                    }
                    else if(r.LocalName == "redMod")
                    {
                        System.Xml.XmlReader redModReader = r.ReadSubtree();
                        redModReader.Read();
                        this.redMod = new ColorEffect(redModReader);
                    }
                    else if(r.LocalName == "green")
                    {
                        System.Xml.XmlReader greenReader = r.ReadSubtree();
                        greenReader.Read();
                        this.green = new ColorEffect(greenReader);
                    }
                    else if(r.LocalName == "greenOff")
                    {
                        System.Xml.XmlReader greenOffReader = r.ReadSubtree();
                        greenOffReader.Read();
                        this.greenOff = new ColorEffect(greenOffReader);
                    }
                    else if(r.LocalName == "greenMod")
                    {
                        System.Xml.XmlReader greenModReader = r.ReadSubtree();
                        greenModReader.Read();
                        this.greenMod = new ColorEffect(greenModReader);
                    }
                    else if(r.LocalName == "blue")
                    {
                        System.Xml.XmlReader blueReader = r.ReadSubtree();
                        blueReader.Read();
                        this.blue = new ColorEffect(blueReader);
                    }
                    else if(r.LocalName == "blueOff")
                    {
                        System.Xml.XmlReader blueOffReader = r.ReadSubtree();
                        blueOffReader.Read();
                        this.blueOff = new ColorEffect(blueOffReader);
                    }
                    else if(r.LocalName == "blueMod")
                    {
                        System.Xml.XmlReader blueModReader = r.ReadSubtree();
                        blueModReader.Read();
                        this.blueMod = new ColorEffect(blueModReader);
                    }
                    else if(r.LocalName == "gamma")
                    {
                        System.Xml.XmlReader gammaReader = r.ReadSubtree();
                        gammaReader.Read();
                        // The gamma element is read into an IgnoredContent and is written back by
                        // WriteGamma, and copied with CreateCopy when cloning.
                        this.gamma = new IgnoredContent(gammaReader);
                    }
                    else if(r.LocalName == "invGamma")
                    {
                        System.Xml.XmlReader invGammaReader = r.ReadSubtree();
                        invGammaReader.Read();
                        // invGamma is read into a GenericDrawingElement, written by WriteInvGamma
                        // and copied through its Clone method.
                        this.invGamma = new GenericDrawingElement(invGammaReader);
                    }
                }
            }
        }
        /// <summary>
        /// Overrides the base hook with no work; this class keeps no state that needs resetting
        /// here.
        /// </summary>
        protected override void ResetState ()
        {
        }
        /// <summary>
        /// Also empty; no field gets a starting value in this hook.
        /// </summary>
        protected override void InitializeState ()
        {
        }
        protected override void ClearState ()
        {
            // Replaces the transforms list with a new empty one, dropping any entries it held;
            // WriteChoices and CloneTransform both walk this list.
            this.transforms = new System.Collections.Generic.List<ColorTransformItem>();
        }
        /// <summary>
        /// Plain access to the tint field with no checks; assigning null removes the child, and
        /// WriteTint then writes only its line break.
        /// </summary>
        public ColorScalar Tint
        {
            get
            {
                return this.tint;
            }
            set
            {
                this.tint = value;
            }
        }
        public ColorScalar Shade
        {
            get
            {
                return this.shade;
            }
            set
            {
                this.shade = value;
            }
        }
        public ColorComposite Comp
        {
            get
            {
                return this.composite;
            }
            set
            {
                this.composite = value;
            }
        }
        public ColorInverse Inverse
        {
            get
            {
                return this.inverse;
            }
            set
            {
                this.inverse = value;
            }
        }
        /// <summary>
        /// Exposes the gray child as an EmptyGraphicFrameLocks, matching the type the constructor
        /// builds for the gray element.
        /// </summary>
        public EmptyGraphicFrameLocks Gray
        {
            get
            {
                return this.gray;
            }
            set
            {
                this.gray = value;
            }
        }
        public ColorScalar Alpha
        {
            get
            {
                return this.alpha;
            }
            set
            {
                this.alpha = value;
            }
        }
        /// <summary>
        /// Exposes alphaOff as the ValueElement2 the constructor builds, a different type from the
        /// ColorScalar used by Alpha.
        /// </summary>
        public ValueElement2 AlphaOff
        {
            get
            {
                return this.alphaOff;
            }
            set
            {
                this.alphaOff = value;
            }
        }
        public ColorFactor AlphaMod
        {
            get
            {
                return this.alphaMod;
            }
            set
            {
                this.alphaMod = value;
            }
        }
        /// <summary>
        /// Refers to the hue child element, not the hue attribute; the attribute value is held
        /// separately in hueValue and is not reachable through this property.
        /// </summary>
        public AngleTransform Hue
        {
            get
            {
                return this.hue;
            }
            set
            {
                this.hue = value;
            }
        }
        public AngleOffsetTransform HueOff
        {
            get
            {
                return this.hueOff;
            }
            set
            {
                this.hueOff = value;
            }
        }
        public ColorFactor HueMod
        {
            get
            {
                return this.hueMod;
            }
            set
            {
                this.hueMod = value;
            }
        }
        /// <summary>
        /// Refers to the sat child element; the sat attribute text in satValue is separate and
        /// unaffected by setting this.
        /// </summary>
        public ColorEffect Sat
        {
            get
            {
                return this.sat;
            }
            set
            {
                this.sat = value;
            }
        }
        public ColorEffect SatOff
        {
            get
            {
                return this.satOff;
            }
            set
            {
                this.satOff = value;
            }
        }
        public ColorEffect SatMod
        {
            get
            {
                return this.satMod;
            }
            set
            {
                this.satMod = value;
            }
        }
        public ColorEffect Lum
        {
            get
            {
                return this.lum;
            }
            set
            {
                this.lum = value;
            }
        }
        public ColorEffect LumMod
        {
            get
            {
                return this.lumMod;
            }
            set
            {
                this.lumMod = value;
            }
        }
        public ColorEffect LumOff
        {
            get
            {
                return this.lumOff;
            }
            set
            {
                this.lumOff = value;
            }
        }
        public ColorEffect Red
        {
            get
            {
                return this.red;
            }
            set
            {
                this.red = value;
            }
        }
        public ColorEffect RedOff
        {
            get
            {
                return this.redOff;
            }
            set
            {
                this.redOff = value;
            }
        }
        public ColorEffect RedMod
        {
            get
            {
                return this.redMod;
            }
            set
            {
                this.redMod = value;
            }
        }
        public ColorEffect Green
        {
            get
            {
                return this.green;
            }
            set
            {
                this.green = value;
            }
        }
        public ColorEffect GreenOff
        {
            get
            {
                return this.greenOff;
            }
            set
            {
                this.greenOff = value;
            }
        }
        public ColorEffect GreenMod
        {
            get
            {
                return this.greenMod;
            }
            set
            {
                this.greenMod = value;
            }
        }
        public ColorEffect Blue
        {
            get
            {
                return this.blue;
            }
            set
            {
                this.blue = value;
            }
        }
        public ColorEffect BlueOff
        {
            get
            {
                return this.blueOff;
            }
            set
            {
                this.blueOff = value;
            }
        }
        public ColorEffect BlueMod
        {
            get
            {
                return this.blueMod;
            }
            set
            {
                this.blueMod = value;
            }
        }
        /// <summary>
        /// Exposes the gamma child as the IgnoredContent the constructor creates for it.
        /// </summary>
        public IgnoredContent Gamma
        {
            get
            {
                return this.gamma;
            }
            set
            {
                this.gamma = value;
            }
        }
        /// <summary>
        /// Exposes invGamma as a GenericDrawingElement, the type the constructor builds and
        /// CloneTransform copies with Clone.
        /// </summary>
        public GenericDrawingElement InvGamma
        {
            get
            {
                return this.invGamma;
            }
            set
            {
                this.invGamma = value;
            }
        }
        /// <summary>
        /// Supplies the DrawingML main namespace to WriteElementCore; the caller picks the element
        /// name and decides whether required namespace declarations are serialized.
        /// </summary>
        public override void WriteElement (System.IO.TextWriter w, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool serializeRequiredNamespaces)
        {
            this.WriteElementCore(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, serializeRequiredNamespaces);
        }
        /// <summary>
        /// Same as the overload above but without the namespace-serialization switch, leaving that
        /// choice to the shorter WriteElementCore overload.
        /// </summary>
        public override void WriteElement (System.IO.TextWriter w, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteElementCore(w, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        /// <summary>
        /// The Specified flags are not consulted here, so hue, sat and lum are all emitted on every
        /// write, each holding whatever ElementBase.WriteValue produces for the field, even when
        /// the attribute was never read.
        /// </summary>
        public override void WriteAttributes (System.IO.TextWriter w)
        {
            // Each attribute is written as a leading space, the name, an equals sign and a quoted
            // value, so the text follows directly after the element name in the start tag.
            w.Write(" hue=\"");
            ElementBase.WriteValue(w, this.hueValue);
            w.Write("\"");
            w.Write(" sat=\"");
            ElementBase.WriteValue(w, this.satValue);
            w.Write("\"");
            w.Write(" lum=\"");
            ElementBase.WriteValue(w, this.lumValue);
            w.Write("\"");
        }
        /// <summary>
        /// Emits children in a fixed sequence: the transforms list first, then the named children
        /// from tint through invGamma, regardless of the order they had in the parsed input.
        /// </summary>
        public override void WriteChildren (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            // Entries in the transforms list come out ahead of every named child, so anything held
            // there precedes tint in the output.
            this.WriteChoices(w, context);
            this.WriteTint(w, context);
            this.WriteShade(w, context);
            this.WriteComp(w, context);
            this.WriteInverse(w, context);
            this.WriteGray(w, context);
            this.WriteAlpha(w, context);
            this.WriteAlphaOff(w, context);
            this.WriteAlphaMod(w, context);
            this.WriteHue(w, context);
            this.WriteHueOff(w, context);
            this.WriteHueMod(w, context);
            this.WriteSat(w, context);
            this.WriteSatOff(w, context);
            this.WriteSatMod(w, context);
            this.WriteLum(w, context);
            this.WriteLumMod(w, context);
            this.WriteLumOff(w, context);
            this.WriteRed(w, context);
            this.WriteRedOff(w, context);
            this.WriteRedMod(w, context);
            this.WriteGreen(w, context);
            this.WriteGreenOff(w, context);
            this.WriteGreenMod(w, context);
            this.WriteBlue(w, context);
            this.WriteBlueOff(w, context);
            this.WriteBlueMod(w, context);
            this.WriteGamma(w, context);
            this.WriteInvGamma(w, context);
        }
        /// <summary>
        /// The line break is written before the null check, so each per-child writer emits one
        /// newline even when its child is absent; a fully empty element still gets one newline per
        /// named slot.
        /// </summary>
        public void WriteTint (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.tint != null)
                this.tint.Write(w, "tint", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteShade (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.shade != null)
                this.shade.Write(w, "shade", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteComp (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.composite != null)
                this.composite.Write(w, "comp", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteInverse (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.inverse != null)
                this.inverse.Write(w, "inv", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteGray (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.gray != null)
                this.gray.Write(w, "gray", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteAlpha (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.alpha != null)
            {
                // Same shape as the other writers; only the braces differ, and the newline is
                // still written when alpha is null.
                this.alpha.Write(w, "alpha", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
            }
        }
        public void WriteAlphaOff (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.alphaOff != null)
                this.alphaOff.Write(w, "alphaOff", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteAlphaMod (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.alphaMod != null)
                this.alphaMod.Write(w, "alphaMod", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteHue (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.hue != null)
                this.hue.Write(w, "hue", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteHueOff (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.hueOff != null)
                this.hueOff.Write(w, "hueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteHueMod (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.hueMod != null)
                this.hueMod.Write(w, "hueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteSat (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.sat != null)
                this.sat.Write(w, "sat", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteSatOff (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.satOff != null)
                this.satOff.Write(w, "satOff", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteSatMod (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.satMod != null)
                this.satMod.Write(w, "satMod", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteLum (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.lum != null)
                this.lum.Write(w, "lum", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteLumMod (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.lumMod != null)
                this.lumMod.Write(w, "lumMod", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteLumOff (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.lumOff != null)
                this.lumOff.Write(w, "lumOff", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteRed (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.red != null)
                this.red.Write(w, "red", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteRedOff (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.redOff != null)
                this.redOff.Write(w, "redOff", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteRedMod (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.redMod != null)
                this.redMod.Write(w, "redMod", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteGreen (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.green != null)
                this.green.Write(w, "green", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteGreenOff (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.greenOff != null)
                this.greenOff.Write(w, "greenOff", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteGreenMod (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.greenMod != null)
                this.greenMod.Write(w, "greenMod", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteBlue (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.blue != null)
                this.blue.Write(w, "blue", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteBlueOff (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.blueOff != null)
                this.blueOff.Write(w, "blueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteBlueMod (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.blueMod != null)
                this.blueMod.Write(w, "blueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteGamma (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.gamma != null)
                this.gamma.Write(w, "gamma", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        public void WriteInvGamma (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            w.Write("\n");
            if(this.invGamma != null)
                this.invGamma.Write(w, "invGamma", "http://schemas.openxmlformats.org/drawingml/2006/main", source);
        }
        /// <summary>
        /// Writes nothing when the transforms list is null, and nothing but possibly newlines for
        /// an empty one.
        /// </summary>
        public void WriteChoices (System.IO.TextWriter w, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext source)
        {
            if(this.transforms != null)
            {
                foreach(var o in this.transforms)
                {
                    // The newline goes out before the null test, so a null entry still produces a
                    // line break but no element.
                    w.Write("\n");
                    if(o != null)
                        o.Write(w, this.GetElementName("EG_ColorTransform", o.GetType()), "http://schemas.openxmlformats.org/drawingml/2006/main", source);
                }
            }
        }
        /// <summary>
        /// Builds a deep copy: value fields and attribute strings are assigned directly, while each
        /// non-null child is copied through its own copy method so the clone shares no child object
        /// with this instance.
        /// </summary>
        public HslColorTransform CloneTransform ()
        {
            // Starts from the parameterless constructor, so c.transforms must already hold a list
            // before the loop at the end adds to it.
            var c = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HslColorTransform ();
            // hueValue is an int and the sat and lum strings are immutable, so plain assignment
            // copies them, along with their Specified flags, without sharing anything that can
            // change.
            c.hueValue = this.hueValue;
            c.hueSpecified = this.hueSpecified;
            c.satValue = this.satValue;
            c.satSpecified = this.satSpecified;
            c.lumValue = this.lumValue;
            c.lumSpecified = this.lumSpecified;
            // Each null child stays null in the copy; only present children are duplicated,
            // through CloneTyped for most types.
            c.tint = this.tint == null ? null : this.tint.CloneTyped();
            c.shade = this.shade == null ? null : this.shade.CloneTyped();
            c.composite = this.composite == null ? null : this.composite.CloneTyped();
            c.inverse = this.inverse == null ? null : this.inverse.CloneTyped();
            // The gray child is reproduced with CreateEmpty rather than CloneTyped, consistent
            // with its EmptyGraphicFrameLocks type.
            c.gray = this.gray == null ? null : this.gray.CreateEmpty();
            c.alpha = this.alpha == null ? null : this.alpha.CloneTyped();
            // alphaOff uses CreateCopy, the copy method of ValueElement2, instead of CloneTyped.
            c.alphaOff = this.alphaOff == null ? null : this.alphaOff.CreateCopy();
            c.alphaMod = this.alphaMod == null ? null : this.alphaMod.CloneTyped();
            c.hue = this.hue == null ? null : this.hue.CloneTyped();
            c.hueOff = this.hueOff == null ? null : this.hueOff.CloneTyped();
            c.hueMod = this.hueMod == null ? null : this.hueMod.CloneTyped();
            c.sat = this.sat == null ? null : this.sat.CloneTyped();
            c.satOff = this.satOff == null ? null : this.satOff.CloneTyped();
            c.satMod = this.satMod == null ? null : this.satMod.CloneTyped();
            c.lum = this.lum == null ? null : this.lum.CloneTyped();
            c.lumMod = this.lumMod == null ? null : this.lumMod.CloneTyped();
            c.lumOff = this.lumOff == null ? null : this.lumOff.CloneTyped();
            c.red = this.red == null ? null : this.red.CloneTyped();
            c.redOff = this.redOff == null ? null : this.redOff.CloneTyped();
            c.redMod = this.redMod == null ? null : this.redMod.CloneTyped();
            c.green = this.green == null ? null : this.green.CloneTyped();
            c.greenOff = this.greenOff == null ? null : this.greenOff.CloneTyped();
            c.greenMod = this.greenMod == null ? null : this.greenMod.CloneTyped();
            c.blue = this.blue == null ? null : this.blue.CloneTyped();
            c.blueOff = this.blueOff == null ? null : this.blueOff.CloneTyped();
            c.blueMod = this.blueMod == null ? null : this.blueMod.CloneTyped();
            // gamma is duplicated with CreateCopy and invGamma with Clone, each matching the
            // method offered by its own type.
            c.gamma = this.gamma == null ? null : this.gamma.CreateCopy();
            c.invGamma = this.invGamma == null ? null : this.invGamma.Clone();
            // Walks the source's choice list with no null check, so this.transforms must be non-null
            // here. Each entry is copied through ᜆ and cast back to ColorTransformItem before it
            // is added to c.transforms.
            foreach(var o in this.transforms)
                 c.transforms.Add ((ColorTransformItem)o.Clone());
            // The returned copy is independent of this instance; changing a child on either side
            // leaves the other unchanged.
            return c;
        }
        /// <summary>
        /// Explicit IColorTransform implementation that returns the same deep copy, typed as the
        /// interface.
        /// </summary>
        IColorTransform IColorTransform.Clone ()
        {
            return this.CloneTransform();
        }
        /// <summary>
        /// Base-class clone entry point; returns the CloneTransform result as an ElementBase, so
        /// all three clone routes produce identical copies.
        /// </summary>
        public override ElementBase CloneElement ()
        {
            return this.CloneTransform();
        }
    }
}
