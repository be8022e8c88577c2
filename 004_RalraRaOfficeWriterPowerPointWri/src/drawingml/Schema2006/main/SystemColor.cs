/*
 * Represents a DrawingML system color element. The XmlReader constructor parses the val and
 * lastClr attributes and up to 28 named color-transform children, storing each in its own field.
 * The Write methods turn those fields back into XML in the drawingml 2006 main namespace, writing
 * the extra color-transform list first and then the named children in a fixed order. Presence
 * flags record which optional attributes were found, and the write and copy paths check
 * lastClr_present to decide whether lastClr exists. DeepCopy, also reached through makeClone and
 * CloneElement, copies every field and list item into a new instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {

    /// <summary>
    /// A C# class to represent the system color XML type
    /// </summary>
    internal partial class SystemColor
        : ElementBase, IColorTransform, IElementWriter {

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SystemColor() {
        }

        /// <summary>
        /// Creates a new SystemColor from the XML Element
        /// </summary>
        public SystemColor(XmlReader reader)
            : base(reader) {
            #region Read Attributes

            // GetAttribute with an empty namespace URI looks up the unprefixed val attribute and
            // returns null when it is absent. A missing or empty value leaves val at its default
            // and val_present false; only a non-empty string is handed to ColorValueParser2.Parse.
            string valAttribute = reader.GetAttribute("val", "");
            if (valAttribute != null) {
                if (valAttribute.Length > 0) {
                    val = ColorValueParser2.Parse(valAttribute);
                    val_present = true;
                }
            }

            // lastClr follows the same rule as val: only a non-empty string is stored and sets
            // lastClr_present, and that flag is what makes WriteAttributes and DeepCopy carry the
            // value forward.
            string lastClrAttribute = reader.GetAttribute("lastClr", "");
            if (lastClrAttribute != null) {
                if (lastClrAttribute.Length > 0) {
                    // Convert.ToString on a string with a format provider returns the same text,
                    // so lastClr keeps the attribute exactly as read.
                    lastClr = Convert.ToString(lastClrAttribute, CultureInfo.InvariantCulture);
                    lastClr_present = true;
                }
            }

            #endregion Read Attributes

            // skipped records that the previous pass called reader.Skip, which already leaves the
            // reader on the node after the skipped element. Calling Read again at the top of the
            // loop would step over that node, so Read is suppressed for one pass. Example: for
            // <a/><b/> where ProcessElement claims a, Skip lands on b, and the next pass handles b
            // without reading past it.
            bool skipped = false;
            // The loop ends only when the reader reaches EOF, so this constructor consumes
            // everything the given reader can still deliver, not just the direct children.
            while (!reader.EOF) {
                if (!skipped) {
                    reader.Read();
                }
                skipped = false;
                // Text, whitespace, comments and end tags are passed over; only element nodes
                // reach the matching below.
                if (reader.NodeType != XmlNodeType.Element) {
                    continue;
                }

                // ProcessElement from the base class gets first claim on every element. When it
                // returns true, the element and its content are skipped, and none of the named
                // branches below see it.
                skipped = ProcessElement(reader);
                if (skipped) {
                    // Skip moves past the whole element, including its content, to the following
                    // node, which is why skipped must stay true for the next pass.
                    reader.Skip();
                    continue;
                }

                #region Read object elements

                // Matching uses LocalName alone, so a child's namespace does not affect which
                // field it fills. A second child with the same name replaces the object built from
                // the first. An element that neither ProcessElement claims nor any branch matches
                // is not skipped, so the next Read steps into its content, and any nested element
                // with one of these names is read as if it were a direct child.
                if (reader.LocalName == "tint") {
                    // ReadSubtree gives the child constructor a reader limited to this element and
                    // its descendants. A new subtree reader starts before its first node, so the
                    // single Read positions it on the child element before the constructor reads
                    // its attributes.
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    tint = new ColorScalar(subReader);
                }
                else if (reader.LocalName == "shade") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    shade = new ColorScalar(subReader);
                }
                else if (reader.LocalName == "comp") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    comp = new ColorComposite(subReader);
                }
                else if (reader.LocalName == "inv") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    inv = new ColorInverse(subReader);
                }
                else if (reader.LocalName == "gray") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    gray = new EmptyGraphicFrameLocks(subReader);
                }
                else if (reader.LocalName == "alpha") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    alpha = new ColorScalar(subReader);
                }
                else if (reader.LocalName == "alphaOff") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    alphaOff = new ValueElement2(subReader);
                }
                else if (reader.LocalName == "alphaMod") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    alphaMod = new ColorFactor(subReader);
                }
                else if (reader.LocalName == "hue") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    hue = new AngleTransform(subReader);
                }
                else if (reader.LocalName == "hueOff") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    hueOff = new AngleOffsetTransform(subReader);
                }
                else if (reader.LocalName == "hueMod") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    hueMod = new ColorFactor(subReader);
                }
                else if (reader.LocalName == "sat") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    sat = new ColorEffect(subReader);
                }
                else if (reader.LocalName == "satOff") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    satOff = new ColorEffect(subReader);
                }
                else if (reader.LocalName == "satMod") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    satMod = new ColorEffect(subReader);
                }
                else if (reader.LocalName == "lum") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    lum = new ColorEffect(subReader);
                }
                else if (reader.LocalName == "lumMod") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    lumMod = new ColorEffect(subReader);
                }
                else if (reader.LocalName == "lumOff") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    lumOff = new ColorEffect(subReader);
                }
                else if (reader.LocalName == "red") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    red = new ColorEffect(subReader);
                }
                else if (reader.LocalName == "redOff") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    redOff = new ColorEffect(subReader);
                }
                else if (reader.LocalName == "redMod") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    redMod = new ColorEffect(subReader);
                }
                else if (reader.LocalName == "green") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    green = new ColorEffect(subReader);
                }
                else if (reader.LocalName == "greenOff") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    greenOff = new ColorEffect(subReader);
                }
                else if (reader.LocalName == "greenMod") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    greenMod = new ColorEffect(subReader);
                }
                else if (reader.LocalName == "blue") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    blue = new ColorEffect(subReader);
                }
                else if (reader.LocalName == "blueOff") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    blueOff = new ColorEffect(subReader);
                }
                else if (reader.LocalName == "blueMod") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    blueMod = new ColorEffect(subReader);
                }
                else if (reader.LocalName == "gamma") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    gamma = new IgnoredContent(subReader);
                }
                else if (reader.LocalName == "invGamma") {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    invGamma = new GenericDrawingElement(subReader);
                }

                #endregion Read object elements
            }
        }

        /// <summary>
        /// Clears only the lastClr flag. val_present and all child fields keep their values, and
        /// the lastClr text stays in its field but is no longer written or copied.
        /// </summary>
        protected override void ResetState() {
            lastClr_present = false;
        }

        protected override void InitializeState() {
        }

        /// <summary>
        /// Replaces the extra color-transform list with a new empty one. WriteColorTransforms reads
        /// this list, and DeepCopy both iterates it and adds to the copy's list, which requires the
        /// lists to be non-null.
        /// </summary>
        protected override void ClearState() {
            colorTransforms = new List<ColorTransformItem>();
        }

        /// <summary>
        /// Setting any of these properties to null removes that child from the output: its Write
        /// method then writes only the leading newline.
        /// </summary>
        public ColorScalar Tint {
            get { return tint; }
            set { tint = value; }
        }

        public ColorScalar Shade {
            get { return shade; }
            set { shade = value; }
        }

        /// <summary>
        /// Property names do not always match the XML names: Complement maps to comp, Inverse to
        /// inv, Saturation to sat and Luminance to lum, as the Write methods show.
        /// </summary>
        public ColorComposite Complement {
            get { return comp; }
            set { comp = value; }
        }

        public ColorInverse Inverse {
            get { return inv; }
            set { inv = value; }
        }

        /// <summary>
        /// Gray, AlphaOff, Gamma and InvGamma use types of their own, and DeepCopy duplicates them
        /// with CreateEmpty, CreateCopy, CreateCopy and Clone respectively rather than Copy.
        /// </summary>
        public EmptyGraphicFrameLocks Gray {
            get { return gray; }
            set { gray = value; }
        }

        public ColorScalar Alpha {
            get { return alpha; }
            set { alpha = value; }
        }

        public ValueElement2 AlphaOff {
            get { return alphaOff; }
            set { alphaOff = value; }
        }

        public ColorFactor AlphaMod {
            get { return alphaMod; }
            set { alphaMod = value; }
        }

        /// <summary>
        /// Hue, HueOff and HueMod each hold a different type, so an object read for one of them
        /// cannot be assigned to another of the three.
        /// </summary>
        public AngleTransform Hue {
            get { return hue; }
            set { hue = value; }
        }

        public AngleOffsetTransform HueOff {
            get { return hueOff; }
            set { hueOff = value; }
        }

        public ColorFactor HueMod {
            get { return hueMod; }
            set { hueMod = value; }
        }

        /// <summary>
        /// All fifteen properties from Saturation through BlueMod share the ColorEffect type, so a
        /// value can be moved between any of them by plain assignment.
        /// </summary>
        public ColorEffect Saturation {
            get { return sat; }
            set { sat = value; }
        }

        public ColorEffect SatOff {
            get { return satOff; }
            set { satOff = value; }
        }

        public ColorEffect SatMod {
            get { return satMod; }
            set { satMod = value; }
        }

        public ColorEffect Luminance {
            get { return lum; }
            set { lum = value; }
        }

        public ColorEffect LumMod {
            get { return lumMod; }
            set { lumMod = value; }
        }

        public ColorEffect LumOff {
            get { return lumOff; }
            set { lumOff = value; }
        }

        public ColorEffect Red {
            get { return red; }
            set { red = value; }
        }

        public ColorEffect RedOff {
            get { return redOff; }
            set { redOff = value; }
        }

        public ColorEffect RedMod {
            get { return redMod; }
            set { redMod = value; }
        }

        public ColorEffect Green {
            get { return green; }
            set { green = value; }
        }

        public ColorEffect GreenOff {
            get { return greenOff; }
            set { greenOff = value; }
        }

        public ColorEffect GreenMod {
            get { return greenMod; }
            set { greenMod = value; }
        }

        public ColorEffect Blue {
            get { return blue; }
            set { blue = value; }
        }

        public ColorEffect BlueOff {
            get { return blueOff; }
            set { blueOff = value; }
        }

        public ColorEffect BlueMod {
            get { return blueMod; }
            set { blueMod = value; }
        }

        public IgnoredContent Gamma {
            get { return gamma; }
            set { gamma = value; }
        }

        public GenericDrawingElement InvGamma {
            get { return invGamma; }
            set { invGamma = value; }
        }

        /// <summary>
        /// Writes this element in the drawingml main namespace.
        /// </summary>
        public override void WriteElement(TextWriter tw, string name, WriteContext context, bool isOutermost) {
            // Passes the drawingml 2006 main namespace URI together with the caller's name, so the
            // caller chooses the element name while the namespace is fixed; isOutermost is
            // forwarded unchanged.
            WriteElementCore(tw, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, isOutermost);
        }

        /// <summary>
        /// Writes this element in the drawingml main namespace.
        /// </summary>
        public override void WriteElement(TextWriter tw, string name, WriteContext context) {
            // Same as the overload above but without the isOutermost flag, leaving that choice to
            // the matching WriteElementCore overload.
            WriteElementCore(tw, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        /// <summary>
        /// Outputs the attributes of this element to the TextWriter
        /// </summary>
        /// <param name="tw">The TextWriter to use for outputting.</param>
        public override void WriteAttributes(TextWriter tw) {
            // val is written whatever val_present says, so every output element carries a val
            // attribute. For an instance built with the default constructor and never given a val,
            // the text is whatever ElementBase.WriteValue produces for the field's default.
            tw.Write(" val=\"");
            ElementBase.WriteValue(tw, val);
            tw.Write("\"");
            // lastClr appears only when lastClr_present is set. The reading constructor and
            // DeepCopy set that flag and ResetState clears it, so assigning the lastClr field
            // alone does not make it appear.
            if (lastClr_present) {
                tw.Write(" lastClr=\"");
                ElementBase.WriteValue(tw, lastClr);
                tw.Write("\"");
            }
        }

        /// <summary>
        /// Outputs the child elements of this element to the TextWriter
        /// </summary>
        /// <param name="tw">The TextWriter to use for outputting.</param>
        /// <param name="context">The output context.</param>
        public override void WriteChildren(TextWriter tw, WriteContext context) {
            // The extra color-transform list goes out before all named children, and the 28 named
            // writers then follow in the order the reader recognizes them. Each named writer emits
            // a newline before its null check, so 28 newlines are written even when every field is
            // null. With two list items, null or not, the total is 30.
            WriteColorTransforms(tw, context);
            WriteTint(tw, context);
            WriteShade(tw, context);
            WriteComplement(tw, context);
            WriteInverse(tw, context);
            WriteGray(tw, context);
            WriteAlpha(tw, context);
            WriteAlphaOff(tw, context);
            WriteAlphaMod(tw, context);
            WriteHue(tw, context);
            WriteHueOff(tw, context);
            WriteHueMod(tw, context);
            WriteSaturation(tw, context);
            WriteSatOff(tw, context);
            WriteSatMod(tw, context);
            WriteLuminance(tw, context);
            WriteLumMod(tw, context);
            WriteLumOff(tw, context);
            WriteRed(tw, context);
            WriteRedOff(tw, context);
            WriteRedMod(tw, context);
            WriteGreen(tw, context);
            WriteGreenOff(tw, context);
            WriteGreenMod(tw, context);
            WriteBlue(tw, context);
            WriteBlueOff(tw, context);
            WriteBlueMod(tw, context);
            WriteGamma(tw, context);
            WriteInvGamma(tw, context);
        }

        /// <summary>
        /// The newline comes before the null check, so an absent tint still leaves a line break.
        /// The child writes itself under the XML name tint in the drawingml main namespace,
        /// whatever the property is called.
        /// </summary>
        public void WriteTint(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (tint != null) {
                tint.Write(tw, "tint", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteShade(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (shade != null) {
                shade.Write(tw, "shade", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// Writes under the XML name comp, matching the reader's comp branch, so a Complement value
        /// survives a read and write cycle under the same element name.
        /// </summary>
        public void WriteComplement(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (comp != null) {
                comp.Write(tw, "comp", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteInverse(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (inv != null) {
                inv.Write(tw, "inv", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteGray(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (gray != null) {
                gray.Write(tw, "gray", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteAlpha(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (alpha != null) {
                alpha.Write(tw, "alpha", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteAlphaOff(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (alphaOff != null) {
                alphaOff.Write(tw, "alphaOff", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteAlphaMod(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (alphaMod != null) {
                alphaMod.Write(tw, "alphaMod", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteHue(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (hue != null) {
                hue.Write(tw, "hue", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteHueOff(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (hueOff != null) {
                hueOff.Write(tw, "hueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteHueMod(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (hueMod != null) {
                hueMod.Write(tw, "hueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteSaturation(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (sat != null) {
                sat.Write(tw, "sat", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteSatOff(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (satOff != null) {
                satOff.Write(tw, "satOff", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteSatMod(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (satMod != null) {
                satMod.Write(tw, "satMod", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteLuminance(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (lum != null) {
                lum.Write(tw, "lum", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// The alpha, hue, saturation and red, green and blue groups write the Off child before the
        /// Mod child, but luminance writes lumMod before lumOff. The reading constructor accepts
        /// the children in any order, so this order only shapes the output.
        /// </summary>
        public void WriteLumMod(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (lumMod != null) {
                lumMod.Write(tw, "lumMod", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteLumOff(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (lumOff != null) {
                lumOff.Write(tw, "lumOff", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteRed(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (red != null) {
                red.Write(tw, "red", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteRedOff(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (redOff != null) {
                redOff.Write(tw, "redOff", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteRedMod(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (redMod != null) {
                redMod.Write(tw, "redMod", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteGreen(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (green != null) {
                green.Write(tw, "green", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteGreenOff(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (greenOff != null) {
                greenOff.Write(tw, "greenOff", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteGreenMod(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (greenMod != null) {
                greenMod.Write(tw, "greenMod", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteBlue(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (blue != null) {
                blue.Write(tw, "blue", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteBlueOff(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (blueOff != null) {
                blueOff.Write(tw, "blueOff", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteBlueMod(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (blueMod != null) {
                blueMod.Write(tw, "blueMod", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// gamma and invGamma are the last two named children written, matching the last two
        /// branches of the reading constructor.
        /// </summary>
        public void WriteGamma(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (gamma != null) {
                gamma.Write(tw, "gamma", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteInvGamma(TextWriter tw, WriteContext context) {
            tw.Write("\n");
            if (invGamma != null) {
                invGamma.Write(tw, "invGamma", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// Writes the additional color transform items kept by this element.
        /// </summary>
        public void WriteColorTransforms(TextWriter tw, WriteContext context) {
            // A null list writes nothing at all, not even newlines, unlike the named writers,
            // which always emit one.
            if (colorTransforms == null) {
                return;
            }
            // Each entry gets its own leading newline, including null entries, which are otherwise
            // passed over.
            foreach (ColorTransformItem item in colorTransforms) {
                tw.Write("\n");
                if (item != null) {
                    // The element name is looked up from the item's runtime type within the
                    // EG_ColorTransform group, so one list can hold different transform kinds.
                    // Each item is written under the name GetElementName returns for its type.
                    item.Write(tw, GetElementName("EG_ColorTransform", item.GetType()), "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        /// <summary>
        /// Creates a deep copy of this element.
        /// </summary>
        public SystemColor DeepCopy() {
            // The copy starts from the default constructor, so any field not assigned below keeps
            // its default rather than this instance's value.
            SystemColor copy = new SystemColor();
            // val is copied by assignment together with its flag, whether or not it was present.
            copy.val = val;
            copy.val_present = val_present;
            // lastClr is copied only when flagged. Otherwise the copy's lastClr field stays at its
            // default, even if this instance still holds text left behind by ResetState.
            if (lastClr_present) {
                copy.lastClr_present = true;
                copy.lastClr = lastClr;
            }
            // Each child is duplicated through its own copy method, and a null field stays null,
            // so the copy writes exactly the same set of children. The method varies by type, for
            // example CreateEmpty for gray and Clone for invGamma.
            copy.tint = tint == null ? null : tint.Copy();
            copy.shade = shade == null ? null : shade.Copy();
            copy.comp = comp == null ? null : comp.Copy();
            copy.inv = inv == null ? null : inv.Copy();
            copy.gray = gray == null ? null : gray.CreateEmpty();
            copy.alpha = alpha == null ? null : alpha.Copy();
            copy.alphaOff = alphaOff == null ? null : alphaOff.CreateCopy();
            copy.alphaMod = alphaMod == null ? null : alphaMod.Copy();
            copy.hue = hue == null ? null : hue.Copy();
            copy.hueOff = hueOff == null ? null : hueOff.Copy();
            copy.hueMod = hueMod == null ? null : hueMod.Copy();
            copy.sat = sat == null ? null : sat.Copy();
            copy.satOff = satOff == null ? null : satOff.Copy();
            copy.satMod = satMod == null ? null : satMod.Copy();
            copy.lum = lum == null ? null : lum.Copy();
            copy.lumMod = lumMod == null ? null : lumMod.Copy();
            copy.lumOff = lumOff == null ? null : lumOff.Copy();
            copy.red = red == null ? null : red.Copy();
            copy.redOff = redOff == null ? null : redOff.Copy();
            copy.redMod = redMod == null ? null : redMod.Copy();
            copy.green = green == null ? null : green.Copy();
            copy.greenOff = greenOff == null ? null : greenOff.Copy();
            copy.greenMod = greenMod == null ? null : greenMod.Copy();
            copy.blue = blue == null ? null : blue.Copy();
            copy.blueOff = blueOff == null ? null : blueOff.Copy();
            copy.blueMod = blueMod == null ? null : blueMod.Copy();
            copy.gamma = gamma == null ? null : gamma.CreateCopy();
            copy.invGamma = invGamma == null ? null : invGamma.Clone();
            // Each list item is replaced by its Clone result, cast back to ColorTransformItem and
            // appended to the copy's list in the same order, so WriteColorTransforms emits the
            // copy's items in the original sequence. The loop reads this instance's list and adds
            // to the copy's, so both lists must already exist.
            foreach (ColorTransformItem item in colorTransforms) {
                copy.colorTransforms.Add((ColorTransformItem)item.Clone());
            }
            return copy;
        }

        /// <summary>
        /// Satisfies IColorTransform by returning the full DeepCopy, so a SystemColor used as a
        /// color transform is cloned with all of its children.
        /// </summary>
        public IColorTransform makeClone() {
            return DeepCopy();
        }

        /// <summary>
        /// The ElementBase cloning path also returns DeepCopy, so both clone routes produce the
        /// same kind of copy.
        /// </summary>
        public override ElementBase CloneElement() {
            return DeepCopy();
        }
    }
}
