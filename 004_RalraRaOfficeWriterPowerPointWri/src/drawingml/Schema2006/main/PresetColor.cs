namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    using System.IO;
    using System.Xml;
    using System.Collections.Generic;

    internal partial class PresetColor : ElementBase, IColorTransform, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter
    {
        /// <summary>
        /// Builds an empty color with no val, no children and no flag set; DeepCopy starts from
        /// this and then assigns every field itself.
        /// </summary>
        public PresetColor()
        {
        }

        /// <summary>
        /// Reads a preset color from rdr, which must sit on the element's start tag; otherwise
        /// GetAttribute finds nothing and val stays unset. The loop runs until EOF, so rdr must end
        /// with this element, as the subtree readers this class hands to its children do. On a
        /// reader over a whole document it would consume every later node.
        /// </summary>
        public PresetColor(XmlReader rdr) : base(rdr)
        {
            // A missing attribute gives null and an empty one has length zero; both leave val null
            // and hasValue false.
            string graph = rdr.GetAttribute("val", "");
            if (graph != null)
            {
                if (graph.Length > 0)
                {
                    // In this constructor hasValue becomes true only after val has been parsed
                    // from a non-empty attribute.
                    this.val = EnumParser.Parse(graph);
                    this.hasValue = true;
                }
            }

            // handled is true when the previous step already moved the reader past an element, so
            // the next pass must not call Read again.
            bool handled = false;
            while (!rdr.EOF)
            {
                if (!handled)
                {
                    // On the first pass this moves off the color's own start tag to its first
                    // child; later passes move past the node just examined.
                    rdr.Read();
                }

                handled = false;
                // Text, whitespace, comments and end tags carry nothing for this element and are
                // passed over.
                if (rdr.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                // The base class gets the first look at every child element; anything it claims is
                // never matched against the names below.
                handled = this.ProcessElement(rdr);
                if (handled)
                {
                    // Skip leaves the reader on the node after the claimed element. handled stays
                    // true so the Read at the top is skipped; calling it would jump over the
                    // following sibling.
                    rdr.Skip();
                    continue;
                }

                // Children may appear in any order. A repeated name replaces the object stored
                // earlier, so only the last occurrence of each child is kept.
                switch (rdr.LocalName)
                {
                    case "tint":
                        // A subtree reader starts before its element; this first Read puts it on
                        // the child's start tag before it is handed to the constructor. Every case
                        // below takes the same two steps.
                        XmlReader tintReader = rdr.ReadSubtree();
                        tintReader.Read();
                        this.tint = new ColorScalar(tintReader);
                        break;
                    case "shade":
                        XmlReader shadeReader = rdr.ReadSubtree();
                        shadeReader.Read();
                        this.shade = new ColorScalar(shadeReader);
                        break;
                    case "comp":
                        XmlReader complementReader = rdr.ReadSubtree();
                        complementReader.Read();
                        this.complement = new ColorComposite(complementReader);
                        break;
                    case "inv":
                        XmlReader inverseReader = rdr.ReadSubtree();
                        inverseReader.Read();
                        this.inverse = new ColorInverse(inverseReader);
                        break;
                    case "gray":
                        XmlReader grayReader = rdr.ReadSubtree();
                        grayReader.Read();
                        this.gray = new EmptyGraphicFrameLocks(grayReader);
                        break;
                    case "alpha":
                        XmlReader alphaReader = rdr.ReadSubtree();
                        alphaReader.Read();
                        this.alpha = new ColorScalar(alphaReader);
                        break;
                    case "alphaOff":
                        XmlReader alphaOffsetReader = rdr.ReadSubtree();
                        alphaOffsetReader.Read();
                        this.alphaOffset = new ValueElement2(alphaOffsetReader);
                        break;
                    case "alphaMod":
                        XmlReader alphaModulationReader = rdr.ReadSubtree();
                        alphaModulationReader.Read();
                        this.alphaModulation = new ColorFactor(alphaModulationReader);
                        break;
                    case "hue":
                        XmlReader hueReader = rdr.ReadSubtree();
                        hueReader.Read();
                        this.hue = new AngleTransform(hueReader);
                        break;
                    case "hueOff":
                        XmlReader hueOffsetReader = rdr.ReadSubtree();
                        hueOffsetReader.Read();
                        this.hueOffset = new AngleOffsetTransform(hueOffsetReader);
                        break;
                    case "hueMod":
                        XmlReader hueModulationReader = rdr.ReadSubtree();
                        hueModulationReader.Read();
                        this.hueModulation = new ColorFactor(hueModulationReader);
                        break;
                    case "sat":
                        XmlReader saturationReader = rdr.ReadSubtree();
                        saturationReader.Read();
                        this.saturation = new ColorEffect(saturationReader);
                        break;
                    case "satOff":
                        XmlReader saturationOffsetReader = rdr.ReadSubtree();
                        saturationOffsetReader.Read();
                        this.saturationOffset = new ColorEffect(saturationOffsetReader);
                        break;
                    case "satMod":
                        XmlReader saturationModulationReader = rdr.ReadSubtree();
                        saturationModulationReader.Read();
                        this.saturationModulation = new ColorEffect(saturationModulationReader);
                        break;
                    case "lum":
                        XmlReader luminanceReader = rdr.ReadSubtree();
                        luminanceReader.Read();
                        this.luminance = new ColorEffect(luminanceReader);
                        break;
                    case "lumMod":
                        XmlReader luminanceModulationReader = rdr.ReadSubtree();
                        luminanceModulationReader.Read();
                        this.luminanceModulation = new ColorEffect(luminanceModulationReader);
                        break;
                    case "lumOff":
                        XmlReader luminanceOffsetReader = rdr.ReadSubtree();
                        luminanceOffsetReader.Read();
                        this.luminanceOffset = new ColorEffect(luminanceOffsetReader);
                        break;
                    case "red":
                        XmlReader redReader = rdr.ReadSubtree();
                        redReader.Read();
                        this.red = new ColorEffect(redReader);
                        break;
                    case "redOff":
                        XmlReader redOffsetReader = rdr.ReadSubtree();
                        redOffsetReader.Read();
                        this.redOffset = new ColorEffect(redOffsetReader);
                        break;
                    case "redMod":
                        XmlReader redModulationReader = rdr.ReadSubtree();
                        redModulationReader.Read();
                        this.redModulation = new ColorEffect(redModulationReader);
                        break;
                    case "green":
                        XmlReader greenReader = rdr.ReadSubtree();
                        greenReader.Read();
                        this.green = new ColorEffect(greenReader);
                        break;
                    case "greenOff":
                        XmlReader greenOffsetReader = rdr.ReadSubtree();
                        greenOffsetReader.Read();
                        this.greenOffset = new ColorEffect(greenOffsetReader);
                        break;
                    case "greenMod":
                        XmlReader greenModulationReader = rdr.ReadSubtree();
                        greenModulationReader.Read();
                        this.greenModulation = new ColorEffect(greenModulationReader);
                        break;
                    case "blue":
                        XmlReader blueReader = rdr.ReadSubtree();
                        blueReader.Read();
                        this.blue = new ColorEffect(blueReader);
                        break;
                    case "blueOff":
                        XmlReader blueOffsetReader = rdr.ReadSubtree();
                        blueOffsetReader.Read();
                        this.blueOffset = new ColorEffect(blueOffsetReader);
                        break;
                    case "blueMod":
                        XmlReader blueModulationReader = rdr.ReadSubtree();
                        blueModulationReader.Read();
                        this.blueModulation = new ColorEffect(blueModulationReader);
                        break;
                    case "gamma":
                        XmlReader gammaReader = rdr.ReadSubtree();
                        gammaReader.Read();
                        this.gamma = new IgnoredContent(gammaReader);
                        break;
                    case "invGamma":
                        XmlReader inverseGammaReader = rdr.ReadSubtree();
                        inverseGammaReader.Read();
                        this.inverseGamma = new GenericDrawingElement(inverseGammaReader);
                        break;
                    // Any other element name is ignored and nothing is stored for it.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// ResetState and InitializeState have nothing to do for this element.
        /// </summary>
        protected override void ResetState()
        {
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
            // Assigns a fresh empty list rather than clearing the old one, so a list reference
            // obtained earlier keeps its items.
            this.colorTransforms = new System.Collections.Generic.List<ColorTransformItem>();
        }

        public ColorScalar Tint
        {
            get { return this.tint; }
            set { this.tint = value; }
        }

        public ColorScalar Shade
        {
            get { return this.shade; }
            set { this.shade = value; }
        }

        public ColorComposite Complement
        {
            get { return this.complement; }
            set { this.complement = value; }
        }

        public ColorInverse Inverse
        {
            get { return this.inverse; }
            set { this.inverse = value; }
        }

        public EmptyGraphicFrameLocks Gray
        {
            get { return this.gray; }
            set { this.gray = value; }
        }

        public ColorScalar Alpha
        {
            get { return this.alpha; }
            set { this.alpha = value; }
        }

        public ValueElement2 AlphaOffset
        {
            get { return this.alphaOffset; }
            set { this.alphaOffset = value; }
        }

        public ColorFactor AlphaModulation
        {
            get { return this.alphaModulation; }
            set { this.alphaModulation = value; }
        }

        public AngleTransform Hue
        {
            get { return this.hue; }
            set { this.hue = value; }
        }

        public AngleOffsetTransform HueOffset
        {
            get { return this.hueOffset; }
            set { this.hueOffset = value; }
        }

        public ColorFactor HueModulation
        {
            get { return this.hueModulation; }
            set { this.hueModulation = value; }
        }

        public ColorEffect Saturation
        {
            get { return this.saturation; }
            set { this.saturation = value; }
        }

        public ColorEffect SaturationOffset
        {
            get { return this.saturationOffset; }
            set { this.saturationOffset = value; }
        }

        public ColorEffect SaturationModulation
        {
            get { return this.saturationModulation; }
            set { this.saturationModulation = value; }
        }

        public ColorEffect Luminance
        {
            get { return this.luminance; }
            set { this.luminance = value; }
        }

        public ColorEffect LuminanceModulation
        {
            get { return this.luminanceModulation; }
            set { this.luminanceModulation = value; }
        }

        public ColorEffect LuminanceOffset
        {
            get { return this.luminanceOffset; }
            set { this.luminanceOffset = value; }
        }

        public ColorEffect Red
        {
            get { return this.red; }
            set { this.red = value; }
        }

        public ColorEffect RedOffset
        {
            get { return this.redOffset; }
            set { this.redOffset = value; }
        }

        public ColorEffect RedModulation
        {
            get { return this.redModulation; }
            set { this.redModulation = value; }
        }

        public ColorEffect Green
        {
            get { return this.green; }
            set { this.green = value; }
        }

        public ColorEffect GreenOffset
        {
            get { return this.greenOffset; }
            set { this.greenOffset = value; }
        }

        public ColorEffect GreenModulation
        {
            get { return this.greenModulation; }
            set { this.greenModulation = value; }
        }

        public ColorEffect Blue
        {
            get { return this.blue; }
            set { this.blue = value; }
        }

        public ColorEffect BlueOffset
        {
            get { return this.blueOffset; }
            set { this.blueOffset = value; }
        }

        public ColorEffect BlueModulation
        {
            get { return this.blueModulation; }
            set { this.blueModulation = value; }
        }

        public IgnoredContent Gamma
        {
            get { return this.gamma; }
            set { this.gamma = value; }
        }

        public GenericDrawingElement InverseGamma
        {
            get { return this.inverseGamma; }
            set { this.inverseGamma = value; }
        }

        /// <summary>
        /// Both overloads fix the namespace to DrawingML main; only the local name and the
        /// namespace-declaration choice come from the caller.
        /// </summary>
        public override void WriteElement(TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        /// <summary>
        /// val is written whether or not hasValue is set; hasValue is not consulted when writing.
        /// The quotes are added here, and the text of val goes through ElementBase.WriteValue.
        /// </summary>
        public override void WriteAttributes(TextWriter writer)
        {
            writer.Write(" val=\"");
            ElementBase.WriteValue(writer, val);
            writer.Write("\"");
        }

        /// <summary>
        /// Output order comes from this sequence, not from the input: colorTransforms first, then
        /// the named children in the order below, with lumMod before lumOff. Reordering these calls
        /// reorders the child elements in the written XML. Each named writer emits a newline even
        /// when its field is null, so an element with no children and an empty list still writes 28
        /// newlines.
        /// </summary>
        public override void WriteChildren(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteChildEffects(writer, context);
            this.WriteTint(writer, context);
            this.WriteShade(writer, context);
            this.WriteComplement(writer, context);
            this.WriteInverse(writer, context);
            this.WriteGray(writer, context);
            this.WriteAlpha(writer, context);
            this.WriteAlphaOffset(writer, context);
            this.WriteAlphaModulation(writer, context);
            this.WriteHue(writer, context);
            this.WriteHueOffset(writer, context);
            this.WriteHueModulation(writer, context);
            this.WriteSaturation(writer, context);
            this.WriteSaturationOffset(writer, context);
            this.WriteSaturationModulation(writer, context);
            this.WriteLuminance(writer, context);
            this.WriteLuminanceModulation(writer, context);
            this.WriteLuminanceOffset(writer, context);
            this.WriteRed(writer, context);
            this.WriteRedOffset(writer, context);
            this.WriteRedModulation(writer, context);
            this.WriteGreen(writer, context);
            this.WriteGreenOffset(writer, context);
            this.WriteGreenModulation(writer, context);
            this.WriteBlue(writer, context);
            this.WriteBlueOffset(writer, context);
            this.WriteBlueModulation(writer, context);
            this.WriteGamma(writer, context);
            this.WriteInverseGamma(writer, context);
        }

        /// <summary>
        /// Writes a newline, then the tint element if one is set. Every Write method below for a
        /// named child follows this pattern with its own element name and field. The newline goes
        /// out before the null check, so it is written even for an absent child.
        /// </summary>
        public void WriteTint(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.tint != null)
            {
                this.tint.Write(writer, "tint", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteShade(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.shade != null)
            {
                this.shade.Write(writer, "shade", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteComplement(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.complement != null)
            {
                this.complement.Write(writer, "comp", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteInverse(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.inverse != null)
            {
                this.inverse.Write(writer, "inv", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteGray(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.gray != null)
            {
                this.gray.Write(writer, "gray", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteAlpha(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.alpha != null)
            {
                this.alpha.Write(writer, "alpha", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteAlphaOffset(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.alphaOffset != null)
            {
                this.alphaOffset.Write(writer, "alphaOff", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteAlphaModulation(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.alphaModulation != null)
            {
                this.alphaModulation.Write(writer, "alphaMod", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteHue(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.hue != null)
            {
                this.hue.Write(writer, "hue", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteHueOffset(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.hueOffset != null)
            {
                this.hueOffset.Write(writer, "hueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteHueModulation(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.hueModulation != null)
            {
                this.hueModulation.Write(writer, "hueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteSaturation(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.saturation != null)
            {
                this.saturation.Write(writer, "sat", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteSaturationOffset(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.saturationOffset != null)
            {
                this.saturationOffset.Write(writer, "satOff", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteSaturationModulation(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.saturationModulation != null)
            {
                this.saturationModulation.Write(writer, "satMod", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteLuminance(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.luminance != null)
            {
                this.luminance.Write(writer, "lum", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteLuminanceModulation(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.luminanceModulation != null)
            {
                this.luminanceModulation.Write(writer, "lumMod", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteLuminanceOffset(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.luminanceOffset != null)
            {
                this.luminanceOffset.Write(writer, "lumOff", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteRed(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.red != null)
            {
                this.red.Write(writer, "red", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteRedOffset(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.redOffset != null)
            {
                this.redOffset.Write(writer, "redOff", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteRedModulation(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.redModulation != null)
            {
                this.redModulation.Write(writer, "redMod", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteGreen(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.green != null)
            {
                this.green.Write(writer, "green", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteGreenOffset(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.greenOffset != null)
            {
                this.greenOffset.Write(writer, "greenOff", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteGreenModulation(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.greenModulation != null)
            {
                this.greenModulation.Write(writer, "greenMod", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteBlue(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.blue != null)
            {
                this.blue.Write(writer, "blue", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteBlueOffset(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.blueOffset != null)
            {
                this.blueOffset.Write(writer, "blueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteBlueModulation(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.blueModulation != null)
            {
                this.blueModulation.Write(writer, "blueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteGamma(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.gamma != null)
            {
                this.gamma.Write(writer, "gamma", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        public void WriteInverseGamma(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            writer.Write("\n");
            if (this.inverseGamma != null)
            {
                this.inverseGamma.Write(writer, "invGamma", "http://schemas.openxmlformats.org/drawingml/2006/main", store);
            }
        }

        /// <summary>
        /// Writes each list item under the name GetElementName derives from the item's runtime
        /// type, so items of different types get different tags. A null list writes nothing at all.
        /// A null item still writes its newline but no element.
        /// </summary>
        public void WriteChildEffects(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext store)
        {
            if (this.colorTransforms == null)
            {
                return;
            }

            foreach (ColorTransformItem item in this.colorTransforms)
            {
                writer.Write("\n");
                if (item != null)
                {
                    item.Write(writer, this.GetElementName("EG_ColorTransform", item.GetType()), "http://schemas.openxmlformats.org/drawingml/2006/main", store);
                }
            }
        }

        /// <summary>
        /// Deep copy: each child is copied with a copy method of its own type rather than shared,
        /// so changes to the copy never reach this element's children. A field added to the class
        /// must also be added here, because both clone paths below end in this method.
        /// </summary>
        public PresetColor DeepCopy()
        {
            PresetColor b = new PresetColor();
            // Strings are immutable, so sharing val between the two objects is enough.
            b.val = this.val;
            b.hasValue = this.hasValue;
            b.tint = this.tint == null ? null : this.tint.CloneTyped();
            b.shade = this.shade == null ? null : this.shade.CloneTyped();
            b.complement = this.complement == null ? null : this.complement.CloneTyped();
            b.inverse = this.inverse == null ? null : this.inverse.CloneTyped();
            // gray is rebuilt with CreateEmpty, alphaOffset and gamma use CreateCopy and
            // inverseGamma uses Clone. Each line calls the copy method of that field's type, so
            // changing a field's type means changing its line here.
            b.gray = this.gray == null ? null : this.gray.CreateEmpty();
            b.alpha = this.alpha == null ? null : this.alpha.CloneTyped();
            b.alphaOffset = this.alphaOffset == null ? null : this.alphaOffset.CreateCopy();
            b.alphaModulation = this.alphaModulation == null ? null : this.alphaModulation.CloneTyped();
            b.hue = this.hue == null ? null : this.hue.CloneTyped();
            b.hueOffset = this.hueOffset == null ? null : this.hueOffset.CloneTyped();
            b.hueModulation = this.hueModulation == null ? null : this.hueModulation.CloneTyped();
            b.saturation = this.saturation == null ? null : this.saturation.CloneTyped();
            b.saturationOffset = this.saturationOffset == null ? null : this.saturationOffset.CloneTyped();
            b.saturationModulation = this.saturationModulation == null ? null : this.saturationModulation.CloneTyped();
            b.luminance = this.luminance == null ? null : this.luminance.CloneTyped();
            b.luminanceModulation = this.luminanceModulation == null ? null : this.luminanceModulation.CloneTyped();
            b.luminanceOffset = this.luminanceOffset == null ? null : this.luminanceOffset.CloneTyped();
            b.red = this.red == null ? null : this.red.CloneTyped();
            b.redOffset = this.redOffset == null ? null : this.redOffset.CloneTyped();
            b.redModulation = this.redModulation == null ? null : this.redModulation.CloneTyped();
            b.green = this.green == null ? null : this.green.CloneTyped();
            b.greenOffset = this.greenOffset == null ? null : this.greenOffset.CloneTyped();
            b.greenModulation = this.greenModulation == null ? null : this.greenModulation.CloneTyped();
            b.blue = this.blue == null ? null : this.blue.CloneTyped();
            b.blueOffset = this.blueOffset == null ? null : this.blueOffset.CloneTyped();
            b.blueModulation = this.blueModulation == null ? null : this.blueModulation.CloneTyped();
            b.gamma = this.gamma == null ? null : this.gamma.CreateCopy();
            b.inverseGamma = this.inverseGamma == null ? null : this.inverseGamma.Clone();
            // There is no null check here, unlike WriteChildEffects. colorTransforms must be
            // non-null on this object, and on b straight after construction, or this throws
            // NullReferenceException.
            foreach (ColorTransformItem t in this.colorTransforms)
            {
                // The cast requires Clone to return a ColorTransformItem; otherwise it throws
                // InvalidCastException. Items are copied, never shared between the two lists.
                b.colorTransforms.Add((ColorTransformItem)t.Clone());
            }

            return b;
        }

        /// <summary>
        /// Cloning through IColorTransform yields the same deep copy, still typed as PresetColor
        /// underneath.
        /// </summary>
        IColorTransform IColorTransform.Clone()
        {
            return this.DeepCopy();
        }

        /// <summary>
        /// CloneElement delegates to DeepCopy as well, so every clone path shares one copy routine.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return this.DeepCopy();
        }
    }
}
