/*
 * Models a DrawingML color element that has a val attribute, an optional lastClr attribute and a
 * series of color-modifier children. The XmlReader constructor reads both attributes, then walks
 * the following elements and hands each recognized child name to a typed child object built from a
 * subtree reader. WriteAttributes and WriteChildren turn that state back into markup.
 * WriteChildren writes the colorTransforms list first and then each named child in a fixed order.
 * DeepClone rebuilds the whole tree through each child's own copy method, and both public clone
 * entry points route through it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class ColorTransformSet : ElementBase, IColorChoice, IElementWriter
    {
        /// <summary>
        /// Every child element this class writes is emitted in this namespace, and both
        /// WriteElement overloads pass it to WriteElementCore.
        /// </summary>
        private const string DrawingMLNamespace = "http://schemas.openxmlformats.org/drawingml/2006/main";

        /// <summary>
        /// Holds whatever ColorValueParser.Parse returned for the val attribute. It is typed
        /// object, so WriteAttributes and DeepClone pass it on as-is without knowing its type.
        /// </summary>
        private object val;
        /// <summary>
        /// Set only when the constructor found a non-empty val attribute. WriteAttributes does not
        /// consult it, so val is written whether or not it was read.
        /// </summary>
        private bool valSpecified;
        /// <summary>
        /// Holds the raw lastClr text, which is meaningful only while lastClrSpecified is true.
        /// That flag decides both whether the attribute is written and whether DeepClone copies it.
        /// </summary>
        private string lastClr;
        private bool lastClrSpecified;
        /// <summary>
        /// Each field from here through invGamma holds one child element parsed under the same
        /// local name. A null field means the child was absent, and its Write method then emits
        /// only a newline.
        /// </summary>
        private StringValueElement tint;
        private StringValueElement shade;
        private EmptyElement comp;
        private PassThroughElement inv;
        private EmptyGraphicFrameLocks gray;
        private StringValueElement alpha;
        private ValueElement2 alphaOff;
        private TextValueElement alphaMod;
        private IntValueElement3 hue;
        private IntegerAttribute hueOff;
        private TextValueElement hueMod;
        private StringAttributeElement sat;
        private StringAttributeElement satOff;
        private StringAttributeElement satMod;
        private StringAttributeElement lum;
        private StringAttributeElement lumMod;
        private StringAttributeElement lumOff;
        private StringAttributeElement red;
        private StringAttributeElement redOff;
        private StringAttributeElement redMod;
        private StringAttributeElement green;
        private StringAttributeElement greenOff;
        private StringAttributeElement greenMod;
        private StringAttributeElement blue;
        private StringAttributeElement blueOff;
        private StringAttributeElement blueMod;
        private ColorModifierSet gamma;
        private InverseGammaTransform invGamma;
        /// <summary>
        /// Entries are written before all named children, each under a name resolved from its
        /// runtime type. The constructor adds nothing to this list, and ClearState is the only
        /// shown place that creates it.
        /// </summary>
        private List<ColorTransformChoice> colorTransforms;

        /// <summary>
        /// Creates an empty instance for callers that fill the properties themselves and for
        /// DeepClone.
        /// </summary>
        public ColorTransformSet()
        {
        }

        /// <summary>
        /// Parses from a reader positioned on this element: attributes first while the reader still
        /// sits on the start tag, then every descendant element until the reader reaches EOF.
        /// </summary>
        public ColorTransformSet(XmlReader reader) : base(reader)
        {
            // An empty attribute is treated the same as a missing one, so val="" leaves
            // valSpecified false and val null.
            string attribute = reader.GetAttribute("val", "");
            if (attribute != null && attribute.Length > 0)
            {
                // The parsed result is stored untyped and later handed back unchanged to
                // WriteValue.
                val = ColorValueParser.Parse(attribute);
                valSpecified = true;
            }
            // Same presence rule as val: a null or zero-length lastClr leaves the flag false, so
            // the attribute is not written back out.
            attribute = reader.GetAttribute("lastClr", "");
            if (attribute != null && attribute.Length > 0)
            {
                // The argument is already a string, so the value is kept as read.
                lastClr = Convert.ToString(attribute, CultureInfo.InvariantCulture);
                lastClrSpecified = true;
            }

            // After reader.Skip() the reader already sits on the next node. This flag suppresses
            // the next Read so that node is not stepped over unseen.
            bool skipped = false;
            while (!reader.EOF)
            {
                // Read advances one node. It is skipped only on the pass right after a Skip, which
                // has already advanced.
                if (!skipped)
                    reader.Read();
                skipped = false;
                // Text, whitespace, comments and end tags are passed over. Only element nodes are
                // matched against the child names.
                if (reader.NodeType != XmlNodeType.Element)
                    continue;

                // ProcessElement from the base class gets first claim on every element. When it
                // returns true the whole element is skipped and none of the name branches below
                // runs for it. A repeated child name overwrites the earlier object, so only the
                // last occurrence is kept.
                skipped = ProcessElement(reader);
                if (skipped)
                    reader.Skip();
                else if (reader.LocalName == "tint")
                    tint = new StringValueElement(OpenSubtree(reader));
                else if (reader.LocalName == "shade")
                    shade = new StringValueElement(OpenSubtree(reader));
                else if (reader.LocalName == "comp")
                    comp = new EmptyElement(OpenSubtree(reader));
                else if (reader.LocalName == "inv")
                    inv = new PassThroughElement(OpenSubtree(reader));
                else if (reader.LocalName == "gray")
                    gray = new EmptyGraphicFrameLocks(OpenSubtree(reader));
                else if (reader.LocalName == "alpha")
                    alpha = new StringValueElement(OpenSubtree(reader));
                else if (reader.LocalName == "alphaOff")
                    alphaOff = new ValueElement2(OpenSubtree(reader));
                else if (reader.LocalName == "alphaMod")
                    alphaMod = new TextValueElement(OpenSubtree(reader));
                else if (reader.LocalName == "hue")
                    hue = new IntValueElement3(OpenSubtree(reader));
                else if (reader.LocalName == "hueOff")
                    hueOff = new IntegerAttribute(OpenSubtree(reader));
                else if (reader.LocalName == "hueMod")
                    hueMod = new TextValueElement(OpenSubtree(reader));
                else if (reader.LocalName == "sat")
                    sat = new StringAttributeElement(OpenSubtree(reader));
                else if (reader.LocalName == "satOff")
                    satOff = new StringAttributeElement(OpenSubtree(reader));
                else if (reader.LocalName == "satMod")
                    satMod = new StringAttributeElement(OpenSubtree(reader));
                else if (reader.LocalName == "lum")
                    lum = new StringAttributeElement(OpenSubtree(reader));
                else if (reader.LocalName == "lumMod")
                    lumMod = new StringAttributeElement(OpenSubtree(reader));
                else if (reader.LocalName == "lumOff")
                    lumOff = new StringAttributeElement(OpenSubtree(reader));
                else if (reader.LocalName == "red")
                    red = new StringAttributeElement(OpenSubtree(reader));
                else if (reader.LocalName == "redOff")
                    redOff = new StringAttributeElement(OpenSubtree(reader));
                else if (reader.LocalName == "redMod")
                    redMod = new StringAttributeElement(OpenSubtree(reader));
                else if (reader.LocalName == "green")
                    green = new StringAttributeElement(OpenSubtree(reader));
                else if (reader.LocalName == "greenOff")
                    greenOff = new StringAttributeElement(OpenSubtree(reader));
                else if (reader.LocalName == "greenMod")
                    greenMod = new StringAttributeElement(OpenSubtree(reader));
                else if (reader.LocalName == "blue")
                    blue = new StringAttributeElement(OpenSubtree(reader));
                else if (reader.LocalName == "blueOff")
                    blueOff = new StringAttributeElement(OpenSubtree(reader));
                else if (reader.LocalName == "blueMod")
                    blueMod = new StringAttributeElement(OpenSubtree(reader));
                else if (reader.LocalName == "gamma")
                    gamma = new ColorModifierSet(OpenSubtree(reader));
                else if (reader.LocalName == "invGamma")
                    invGamma = new InverseGammaTransform(OpenSubtree(reader));
            }
        }

        /// <summary>
        /// Gives a child object its own reader scoped to the current element. ReadSubtree starts in
        /// the Initial state, so the Read call moves it onto that element's start tag before the
        /// child constructor inspects it.
        /// </summary>
        private static XmlReader OpenSubtree(XmlReader reader)
        {
            XmlReader subtree = reader.ReadSubtree();
            subtree.Read();
            return subtree;
        }

        /// <summary>
        /// Clears only the lastClr flag. val, valSpecified and the child fields are left as they
        /// are.
        /// </summary>
        protected override void ResetState()
        {
            lastClrSpecified = false;
        }

        protected override void InitializeState()
        {
        }

        /// <summary>
        /// Replaces the transform list with a fresh empty one. DeepClone adds to the new instance's
        /// list and enumerates this instance's list, so both depend on it existing.
        /// </summary>
        protected override void ClearState()
        {
            colorTransforms = new List<ColorTransformChoice>();
        }

        /// <summary>
        /// Gets or sets the tint field, which WriteTint emits as the tint element and DeepClone
        /// copies via CloneStringValue.
        /// </summary>
        public StringValueElement AlphaModifier { get { return tint; } set { tint = value; } }

        public StringValueElement Shade { get { return shade; } set { shade = value; } }

        public EmptyElement ComplementModifier { get { return comp; } set { comp = value; } }

        public PassThroughElement InverseModifier { get { return inv; } set { inv = value; } }

        public EmptyGraphicFrameLocks GrayModifier { get { return gray; } set { gray = value; } }

        /// <summary>
        /// Gets or sets the alpha field, which WriteAlpha emits as the alpha element.
        /// </summary>
        public StringValueElement ShadeModifier { get { return alpha; } set { alpha = value; } }

        public ValueElement2 AlphaOffModifier { get { return alphaOff; } set { alphaOff = value; } }

        public TextValueElement AlphaModModifier { get { return alphaMod; } set { alphaMod = value; } }

        public IntValueElement3 HueModifier { get { return hue; } set { hue = value; } }

        public IntegerAttribute HueOffModifier { get { return hueOff; } set { hueOff = value; } }

        public TextValueElement HueModModifier { get { return hueMod; } set { hueMod = value; } }

        /// <summary>
        /// Gets or sets the sat field, which WriteSaturation emits as the sat element.
        /// </summary>
        public StringAttributeElement RedOffModifier { get { return sat; } set { sat = value; } }

        public StringAttributeElement SaturationOffset { get { return satOff; } set { satOff = value; } }

        public StringAttributeElement SaturationModulation { get { return satMod; } set { satMod = value; } }

        public StringAttributeElement Luminance { get { return lum; } set { lum = value; } }

        public StringAttributeElement LuminanceModulation { get { return lumMod; } set { lumMod = value; } }

        public StringAttributeElement LuminanceOffset { get { return lumOff; } set { lumOff = value; } }

        public StringAttributeElement Red { get { return red; } set { red = value; } }

        public StringAttributeElement RedOffset { get { return redOff; } set { redOff = value; } }

        public StringAttributeElement RedModulation { get { return redMod; } set { redMod = value; } }

        public StringAttributeElement Green { get { return green; } set { green = value; } }

        public StringAttributeElement GreenOffset { get { return greenOff; } set { greenOff = value; } }

        public StringAttributeElement GreenModulation { get { return greenMod; } set { greenMod = value; } }

        public StringAttributeElement Blue { get { return blue; } set { blue = value; } }

        public StringAttributeElement BlueOffset { get { return blueOff; } set { blueOff = value; } }

        public StringAttributeElement BlueModulation { get { return blueMod; } set { blueMod = value; } }

        public ColorModifierSet GammaModifier { get { return gamma; } set { gamma = value; } }

        public InverseGammaTransform InvGammaModifier { get { return invGamma; } set { invGamma = value; } }

        /// <summary>
        /// Both overloads hand the DrawingML namespace to WriteElementCore. They differ only in
        /// whether the caller's declareNamespaces choice is forwarded.
        /// </summary>
        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(writer, name, DrawingMLNamespace, context, declareNamespaces);
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {
            this.WriteElementCore(writer, name, DrawingMLNamespace, context);
        }

        /// <summary>
        /// Writes attributes in the order val, then lastClr. For example, with val read as some
        /// value and lastClr absent, the output is just a single val attribute.
        /// </summary>
        public override void WriteAttributes(TextWriter writer)
        {
            // val is written on every call, whatever valSpecified holds.
            writer.Write(" val=\"");
            WriteValue(writer, val);
            writer.Write("\"");
            // lastClr appears only when the constructor or DeepClone set its flag, which keeps an
            // absent attribute absent on output.
            if (lastClrSpecified)
            {
                writer.Write(" lastClr=\"");
                WriteValue(writer, lastClr);
                writer.Write("\"");
            }
        }

        /// <summary>
        /// The call order here fixes the child element order in the output. Reordering these calls
        /// changes the serialized sequence of modifiers, and the order of color modifiers affects
        /// how a reader applies them.
        /// </summary>
        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
            // List entries go out ahead of every named child.
            WriteColorTransforms(writer, context);
            WriteTint(writer, context);
            WriteShade(writer, context);
            WriteComplement(writer, context);
            WriteInverse(writer, context);
            WriteGrayscale(writer, context);
            WriteAlpha(writer, context);
            WriteAlphaOffset(writer, context);
            WriteAlphaMod(writer, context);
            WriteHue(writer, context);
            WriteHueOffset(writer, context);
            WriteHueMod(writer, context);
            WriteSaturation(writer, context);
            WriteSaturationOffset(writer, context);
            WriteSaturationMod(writer, context);
            WriteLuminance(writer, context);
            WriteLuminanceMod(writer, context);
            WriteLuminanceOffset(writer, context);
            WriteRed(writer, context);
            WriteRedOffset(writer, context);
            WriteRedMod(writer, context);
            WriteGreen(writer, context);
            WriteGreenOffset(writer, context);
            WriteGreenMod(writer, context);
            WriteBlue(writer, context);
            WriteBlueOffset(writer, context);
            WriteBlueMod(writer, context);
            WriteGamma(writer, context);
            WriteInvGamma(writer, context);
        }

        /// <summary>
        /// Each Write method writes a newline first and the element only when its field is
        /// non-null. With all 28 named fields null, WriteChildren still emits 28 newlines and no
        /// elements.
        /// </summary>
        public void WriteTint(TextWriter writer, WriteContext context)
        {
            // The separator is written before the null check, so an absent child still leaves a
            // line break in the output.
            writer.Write("\n");
            if (tint != null)
                tint.Write(writer, "tint", DrawingMLNamespace, context);
        }

        public void WriteShade(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (shade != null)
                shade.Write(writer, "shade", DrawingMLNamespace, context);
        }

        public void WriteComplement(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (comp != null)
                comp.Write(writer, "comp", DrawingMLNamespace, context);
        }

        public void WriteInverse(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (inv != null)
                inv.Write(writer, "inv", DrawingMLNamespace, context);
        }

        public void WriteGrayscale(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (gray != null)
                gray.Write(writer, "gray", DrawingMLNamespace, context);
        }

        public void WriteAlpha(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (alpha != null)
                alpha.Write(writer, "alpha", DrawingMLNamespace, context);
        }

        public void WriteAlphaOffset(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (alphaOff != null)
                alphaOff.Write(writer, "alphaOff", DrawingMLNamespace, context);
        }

        public void WriteAlphaMod(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (alphaMod != null)
                alphaMod.Write(writer, "alphaMod", DrawingMLNamespace, context);
        }

        public void WriteHue(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (hue != null)
                hue.Write(writer, "hue", DrawingMLNamespace, context);
        }

        public void WriteHueOffset(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (hueOff != null)
                hueOff.Write(writer, "hueOff", DrawingMLNamespace, context);
        }

        public void WriteHueMod(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (hueMod != null)
                hueMod.Write(writer, "hueMod", DrawingMLNamespace, context);
        }

        public void WriteSaturation(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (sat != null)
                sat.Write(writer, "sat", DrawingMLNamespace, context);
        }

        public void WriteSaturationOffset(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (satOff != null)
                satOff.Write(writer, "satOff", DrawingMLNamespace, context);
        }

        public void WriteSaturationMod(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (satMod != null)
                satMod.Write(writer, "satMod", DrawingMLNamespace, context);
        }

        public void WriteLuminance(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (lum != null)
                lum.Write(writer, "lum", DrawingMLNamespace, context);
        }

        public void WriteLuminanceMod(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (lumMod != null)
                lumMod.Write(writer, "lumMod", DrawingMLNamespace, context);
        }

        public void WriteLuminanceOffset(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (lumOff != null)
                lumOff.Write(writer, "lumOff", DrawingMLNamespace, context);
        }

        public void WriteRed(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (red != null)
                red.Write(writer, "red", DrawingMLNamespace, context);
        }

        public void WriteRedOffset(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (redOff != null)
                redOff.Write(writer, "redOff", DrawingMLNamespace, context);
        }

        public void WriteRedMod(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (redMod != null)
                redMod.Write(writer, "redMod", DrawingMLNamespace, context);
        }

        public void WriteGreen(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (green != null)
                green.Write(writer, "green", DrawingMLNamespace, context);
        }

        public void WriteGreenOffset(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (greenOff != null)
                greenOff.Write(writer, "greenOff", DrawingMLNamespace, context);
        }

        public void WriteGreenMod(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (greenMod != null)
                greenMod.Write(writer, "greenMod", DrawingMLNamespace, context);
        }

        public void WriteBlue(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (blue != null)
                blue.Write(writer, "blue", DrawingMLNamespace, context);
        }

        public void WriteBlueOffset(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (blueOff != null)
                blueOff.Write(writer, "blueOff", DrawingMLNamespace, context);
        }

        public void WriteBlueMod(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (blueMod != null)
                blueMod.Write(writer, "blueMod", DrawingMLNamespace, context);
        }

        /// <summary>
        /// The gamma field holds a ColorModifierSet and is written under the name gamma.
        /// </summary>
        public void WriteGamma(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (gamma != null)
                gamma.Write(writer, "gamma", DrawingMLNamespace, context);
        }

        public void WriteInvGamma(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (invGamma != null)
                invGamma.Write(writer, "invGamma", DrawingMLNamespace, context);
        }

        /// <summary>
        /// Writes one newline and one element per list entry, and writes nothing at all when the
        /// list is null. A null entry still produces its newline but no element.
        /// </summary>
        public void WriteColorTransforms(TextWriter writer, WriteContext context)
        {
            if (colorTransforms == null)
                return;
            foreach (ColorTransformChoice transform in colorTransforms)
            {
                writer.Write("\n");
                // The element name is not fixed here. GetElementName maps the group name and the
                // entry's runtime type to a tag, so each entry type decides what it is written as.
                if (transform != null)
                    transform.Write(writer, GetElementName("EG_ColorTransform", transform.GetType()), DrawingMLNamespace, context);
            }
        }

        /// <summary>
        /// Builds a detached copy by creating each non-null child through its own copy method. A
        /// null child stays null in the clone.
        /// </summary>
        public ColorTransformSet DeepClone()
        {
            ColorTransformSet clone = new ColorTransformSet();
            // val is assigned by reference, so the clone and the source hold the same object.
            clone.val = val;
            clone.valSpecified = valSpecified;
            // lastClr is copied only when flagged, which keeps the clone's flag and value
            // consistent with the source.
            if (lastClrSpecified)
            {
                clone.lastClrSpecified = true;
                clone.lastClr = lastClr;
            }
            clone.tint = tint == null ? null : tint.CloneStringValue();
            clone.shade = shade == null ? null : shade.CloneStringValue();
            clone.comp = comp == null ? null : comp.CloneTyped();
            clone.inv = inv == null ? null : inv.ClonePassThrough();
            // The gray child is reproduced through CreateEmpty rather than a value copy.
            clone.gray = gray == null ? null : gray.CreateEmpty();
            clone.alpha = alpha == null ? null : alpha.CloneStringValue();
            clone.alphaOff = alphaOff == null ? null : alphaOff.CloneValue();
            clone.alphaMod = alphaMod == null ? null : alphaMod.CloneTextValue();
            clone.hue = hue == null ? null : hue.CloneIntValue();
            clone.hueOff = hueOff == null ? null : hueOff.Duplicate();
            clone.hueMod = hueMod == null ? null : hueMod.CloneTextValue();
            clone.sat = sat == null ? null : sat.CloneStringAttribute();
            clone.satOff = satOff == null ? null : satOff.CloneStringAttribute();
            clone.satMod = satMod == null ? null : satMod.CloneStringAttribute();
            clone.lum = lum == null ? null : lum.CloneStringAttribute();
            clone.lumMod = lumMod == null ? null : lumMod.CloneStringAttribute();
            clone.lumOff = lumOff == null ? null : lumOff.CloneStringAttribute();
            clone.red = red == null ? null : red.CloneStringAttribute();
            clone.redOff = redOff == null ? null : redOff.CloneStringAttribute();
            clone.redMod = redMod == null ? null : redMod.CloneStringAttribute();
            clone.green = green == null ? null : green.CloneStringAttribute();
            clone.greenOff = greenOff == null ? null : greenOff.CloneStringAttribute();
            clone.greenMod = greenMod == null ? null : greenMod.CloneStringAttribute();
            clone.blue = blue == null ? null : blue.CloneStringAttribute();
            clone.blueOff = blueOff == null ? null : blueOff.CloneStringAttribute();
            clone.blueMod = blueMod == null ? null : blueMod.CloneStringAttribute();
            // gamma and invGamma use their own copy methods, Copy and CloneInverseGamma, like the
            // other children above.
            clone.gamma = gamma == null ? null : gamma.Copy();
            clone.invGamma = invGamma == null ? null : invGamma.CloneInverseGamma();
            // Enumerates this instance's list and appends into the clone's list, so both lists
            // must already exist. Each entry is recreated via CreateBaseElement and cast back to
            // ColorTransformChoice.
            foreach (ColorTransformChoice transform in colorTransforms)
            {
                clone.colorTransforms.Add((ColorTransformChoice)transform.CreateBaseElement());
            }
            return clone;
        }

        /// <summary>
        /// The IColorChoice clone returns the same full DeepClone result, typed as the interface.
        /// </summary>
        IColorChoice IColorChoice.Clone()
        {
            return DeepClone();
        }

        /// <summary>
        /// The ElementBase clone also delegates to DeepClone, so all three clone paths produce
        /// identical copies.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return DeepClone();
        }
    }
}
