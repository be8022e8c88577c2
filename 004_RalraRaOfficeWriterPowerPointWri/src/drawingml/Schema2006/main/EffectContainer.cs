/*
 * Reads, writes and deep-copies one DrawingML effect container element, with its optional type and
 * name attributes and up to thirty named child elements. The XmlReader constructor walks the
 * element's children and parses each recognised one from its own subtree into a dedicated field.
 * WriteAttributes and WriteChildren then emit those values back in a fixed order under the
 * DrawingML main namespace. The containerTypeSpecified and containerNameSpecified flags are set
 * while parsing, decide at write time whether an attribute is emitted, and are carried over by
 * Clone. A separate effects list is written ahead of the named children and copied entry by entry,
 * and the aliases below only rename existing schema types for use in the constructor and copy
 * code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using AlphaModulationFixedEffect = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AmountAttribute;
using AlphaOutsetEffect = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.RadiusAttribute;
using AlphaReplaceEffect = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AlphaAttribute;
using ColorReplaceEffect = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice6;
using ChildListNode = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoiceSequence;
using GlowEffect2 = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice7;
using LuminanceEffect = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BrightnessContrastEffect;
using TintEffect = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.HueEffect;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    internal partial class EffectContainer : ElementBase, IEffectListCopyable, ICopyable, IElementWriter
    {
        public EffectContainer() {
        }

        /// <summary>
        /// Builds the container from a reader positioned on its start element: attributes are read
        /// first, then each child element is dispatched by local name to its own field. The loop
        /// runs until the reader reports EOF, so the reader passed in should end at this element,
        /// as the subtree readers created below for nested containers do.
        /// </summary>
        public EffectContainer(XmlReader node) :
            base(node)
        {
            // A missing (null) or empty type attribute leaves containerType at its current value
            // and containerTypeSpecified false, so WriteAttributes writes type back only if that
            // value differs from the default.
            String attributeValue = node.GetAttribute("type", "");
            if ((attributeValue != null))
            {
                if ((attributeValue.Length > 0))
                {
                    this.containerType = TypeAttributeHelper.Parse(attributeValue);
                    this.containerTypeSpecified = true;
                }
            }
            // The name attribute follows the same rule: name="" is treated like no attribute, so
            // it is neither flagged as specified nor written back.
            attributeValue = node.GetAttribute("name", "");
            if ((attributeValue != null))
            {
                if ((attributeValue.Length > 0))
                {
                    this.containerName = System.Convert.ToString(attributeValue, CultureInfo.InvariantCulture);
                    this.containerNameSpecified = true;
                }
            }
            // skipped carries over for one iteration: after Skip() the reader already sits on the
            // next node, so the Read at the top of the loop must be left out once, or that node
            // would be passed over.
            XmlReader curNode = node;
            bool skipped = false;
            while ((curNode.EOF != true))
            {
                if (!skipped)
                {
                    // On the first pass this Read moves the reader off the container's own start
                    // tag onto its first content node.
                    curNode.Read();
                }
                skipped = false;
                // Text, whitespace, comments and end tags are passed over; only element nodes are
                // dispatched.
                if (curNode.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                // ProcessElement gets the first look at every element. When it returns true, the
                // whole element and its children are stepped over and never reach the switch.
                skipped = this.ProcessElement(curNode);
                if (skipped)
                {
                    curNode.Skip();
                    continue;
                }
                XmlReader subtree;
                // Each known child gets a subtree reader so its constructor sees only that
                // element, and the subtree's first Read moves onto the child's start tag. A
                // repeated child name replaces the earlier object, so only the last occurrence is
                // kept. Unlisted names fall through with no effect, and the next Read then moves
                // into their content, whose elements are dispatched like any others.
                switch (curNode.LocalName)
                {
                    // A nested cont is parsed recursively by this same constructor, bounded by its
                    // own subtree so its loop stops at that element's end.
                    case "cont":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.nestedContainer = new EffectContainer(subtree);
                        break;
                    case "effect":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.effectReference = new StyleReference(subtree);
                        break;
                    case "alphaBiLevel":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.alphaBiLevel = new ThresholdEffect(subtree);
                        break;
                    case "alphaCeiling":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.alphaCeiling = new UnknownElement(subtree);
                        break;
                    case "alphaFloor":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.alphaFloor = new PlaceholderElement(subtree);
                        break;
                    // For several children the XML name differs from the field name (alphaInv,
                    // alphaMod, alphaModFix, clrRepl, grayscl, lum, relOff, xfrm). The tag passed
                    // in the matching Write method must stay equal to the case label here, or a
                    // written file would not parse back into the same field.
                    case "alphaInv":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.alphaInverse = new ColorChoice4(subtree);
                        break;
                    case "alphaMod":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.alphaModulation = new ColorContainer(subtree);
                        break;
                    case "alphaModFix":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.alphaModulationFixed = new AlphaModulationFixedEffect(subtree);
                        break;
                    case "alphaOutset":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.alphaOutset = new AlphaOutsetEffect(subtree);
                        break;
                    case "alphaRepl":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.alphaReplace = new AlphaReplaceEffect(subtree);
                        break;
                    case "biLevel":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.biLevel = new BiLevelEffect(subtree);
                        break;
                    case "blend":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.blend = new BlendEffect(subtree);
                        break;
                    case "blur":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.blur = new BlurEffect(subtree);
                        break;
                    case "clrChange":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.colorChange = new ColorChangeEffect(subtree);
                        break;
                    case "clrRepl":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.colorReplace = new ColorReplaceEffect(subtree);
                        break;
                    case "duotone":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.duotone = new ChildListNode(subtree);
                        break;
                    case "fill":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.fill = new FillProperties(subtree);
                        break;
                    case "fillOverlay":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.fillOverlay = new BlendFillChoice(subtree);
                        break;
                    case "glow":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.glow = new GlowEffect2(subtree);
                        break;
                    case "grayscl":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.grayscale = new EmptyFillChoice(subtree);
                        break;
                    case "hsl":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.hsl = new HslAdjustment(subtree);
                        break;
                    case "innerShdw":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.innerShadow = new ShadowEffect(subtree);
                        break;
                    case "lum":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.luminance = new LuminanceEffect(subtree);
                        break;
                    case "outerShdw":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.outerShadow = new OuterShadowEffect(subtree);
                        break;
                    case "prstShdw":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.presetShadow = new PresetShadowEffect(subtree);
                        break;
                    case "reflection":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.reflection = new OuterShadowEffect2(subtree);
                        break;
                    case "relOff":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.relativeOffset = new TileOffset(subtree);
                        break;
                    case "softEdge":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.softEdge = new GlowEffect(subtree);
                        break;
                    case "tint":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.tint = new TintEffect(subtree);
                        break;
                    // xfrm is the last case, and WriteTransform is likewise the last call in
                    // WriteChildren.
                    case "xfrm":
                        subtree = curNode.ReadSubtree();
                        subtree.Read();
                        this.transform = new Matrix2D(subtree);
                        break;
                }
            }
        }

        /// <summary>
        /// Restores type to its default and marks the name as unspecified, so a following
        /// WriteAttributes omits name. Type is then written only if containerTypeSpecified is still
        /// set.
        /// </summary>
        protected override void ResetState() {
            this.containerType = TypeAttributeHelper.GetDefault();
            this.containerNameSpecified = false;
        }

        protected override void InitializeState() {
        }

        /// <summary>
        /// Replaces the effects list with a new empty one, so WriteEffects then writes nothing and
        /// Clone's loop has no entries to copy.
        /// </summary>
        protected override void ClearState() {
            this.effects = new List<ICopyable>();
        }

        /// <summary>
        /// Plain accessors with no checks. Setting one to null removes that child from the output,
        /// because its Write method then emits only the separating newline.
        /// </summary>
        public BlurEffect Blur {
            get {
                return blur;
            }
            set {
                blur = value;
            }
        }

        public BlendFillChoice FillOverlay {
            get {
                return fillOverlay;
            }
            set {
                fillOverlay = value;
            }
        }

        public GlowEffect2 Glow {
            get {
                return glow;
            }
            set {
                glow = value;
            }
        }

        public ShadowEffect InnerShadow {
            get {
                return innerShadow;
            }
            set {
                innerShadow = value;
            }
        }

        public OuterShadowEffect OuterShadow {
            get {
                return outerShadow;
            }
            set {
                outerShadow = value;
            }
        }

        public PresetShadowEffect PresetShadow {
            get {
                return presetShadow;
            }
            set {
                presetShadow = value;
            }
        }

        public OuterShadowEffect2 Reflection {
            get {
                return reflection;
            }
            set {
                reflection = value;
            }
        }

        public GlowEffect SoftEdge {
            get {
                return softEdge;
            }
            set {
                softEdge = value;
            }
        }

        /// <summary>
        /// Both overloads pass the DrawingML main namespace to WriteElementCore, so the container
        /// is written in that namespace whatever element name the caller supplies.
        /// </summary>
        public override void WriteElement(TextWriter outWriter, string name, WriteContext context, bool isRoot) {
            this.WriteElementCore(outWriter, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, isRoot);
        }

        /// <summary>
        /// These explicit interface implementations forward to the public overrides, so a caller
        /// holding an IElementWriter reaches the same code as one holding the container as
        /// ElementBase.
        /// </summary>
        void IElementWriter.WriteElement(TextWriter outWriter, string name, WriteContext context, bool isRoot) {
            this.WriteElement(outWriter, name, context, isRoot);
        }

        public override void WriteElement(TextWriter outWriter, string name, WriteContext context) {
            this.WriteElementCore(outWriter, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        void IElementWriter.WriteElement(TextWriter outWriter, string name, WriteContext context) {
            this.WriteElement(outWriter, name, context);
        }

        /// <summary>
        /// Attribute text is appended directly after the element name, each attribute with a
        /// leading space. type is written when it differs from the default or was given in the
        /// source, so an explicitly stated default value still round-trips; name is written only
        /// when flagged as specified.
        /// </summary>
        public override void WriteAttributes(TextWriter outWriter) {
            if (TypeAttributeHelper.NotEqual(containerType, TypeAttributeHelper.GetDefault()) || containerTypeSpecified)
            {
                outWriter.Write(" type=\"");
                ElementBase.WriteValue(outWriter, containerType);
                outWriter.Write("\"");
            }
            if (containerNameSpecified)
            {
                outWriter.Write(" name=\"");
                ElementBase.WriteValue(outWriter, containerName);
                outWriter.Write("\"");
            }
        }

        void IElementWriter.WriteAttributes(TextWriter outWriter) {
            this.WriteAttributes(outWriter);
        }

        /// <summary>
        /// Children go out in a fixed order: the effects list first, then the thirty named slots in
        /// the same order as the constructor's switch cases. Each slot method writes a newline even
        /// when its field is empty, so a container holding only blur, with an empty list, produces
        /// thirty newlines and places the blur element after the thirteenth.
        /// </summary>
        public override void WriteChildren(TextWriter outWriter, WriteContext context) {
            WriteEffects(outWriter, context);
            WriteNestedContainer(outWriter, context);
            WriteEffectReference(outWriter, context);
            WriteAlphaBiLevel(outWriter, context);
            WriteAlphaCeiling(outWriter, context);
            WriteAlphaFloor(outWriter, context);
            WriteAlphaInverse(outWriter, context);
            WriteAlphaModulation(outWriter, context);
            WriteAlphaModulationFixed(outWriter, context);
            WriteAlphaOutset(outWriter, context);
            WriteAlphaReplace(outWriter, context);
            WriteBiLevel(outWriter, context);
            WriteBlend(outWriter, context);
            WriteBlur(outWriter, context);
            WriteColorChange(outWriter, context);
            WriteColorReplace(outWriter, context);
            WriteDuotone(outWriter, context);
            WriteFill(outWriter, context);
            WriteFillOverlay(outWriter, context);
            WriteGlow(outWriter, context);
            WriteGrayscale(outWriter, context);
            WriteHsl(outWriter, context);
            WriteInnerShadow(outWriter, context);
            WriteLuminance(outWriter, context);
            WriteOuterShadow(outWriter, context);
            WritePresetShadow(outWriter, context);
            WriteReflection(outWriter, context);
            WriteRelativeOffset(outWriter, context);
            WriteSoftEdge(outWriter, context);
            WriteTint(outWriter, context);
            WriteTransform(outWriter, context);
        }

        /// <summary>
        /// This pattern is shared by every slot writer below: a newline first, then the element
        /// only when the field is set, under the tag name the constructor matches for that field.
        /// </summary>
        public void WriteNestedContainer(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (nestedContainer != null) {
                // Written as cont, the name that makes the constructor recurse into it when the
                // output is read again.
                nestedContainer.Write(outWriter, "cont", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// Goes out as effect, matching its case label rather than its field name.
        /// </summary>
        public void WriteEffectReference(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (effectReference != null) {
                effectReference.Write(outWriter, "effect", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteAlphaBiLevel(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (alphaBiLevel != null) {
                alphaBiLevel.Write(outWriter, "alphaBiLevel", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteAlphaCeiling(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (alphaCeiling != null) {
                alphaCeiling.Write(outWriter, "alphaCeiling", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteAlphaFloor(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (alphaFloor != null) {
                alphaFloor.Write(outWriter, "alphaFloor", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// Written as alphaInv; the field holds a ColorChoice4 read from that element.
        /// </summary>
        public void WriteAlphaInverse(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (alphaInverse != null) {
                alphaInverse.Write(outWriter, "alphaInv", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteAlphaModulation(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (alphaModulation != null) {
                alphaModulation.Write(outWriter, "alphaMod", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// Written as alphaModFix; the field's type is AmountAttribute through the
        /// AlphaModulationFixedEffect alias.
        /// </summary>
        public void WriteAlphaModulationFixed(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (alphaModulationFixed != null) {
                alphaModulationFixed.Write(outWriter, "alphaModFix", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteAlphaOutset(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (alphaOutset != null) {
                alphaOutset.Write(outWriter, "alphaOutset", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteAlphaReplace(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (alphaReplace != null) {
                alphaReplace.Write(outWriter, "alphaRepl", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteBiLevel(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (biLevel != null) {
                biLevel.Write(outWriter, "biLevel", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteBlend(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (blend != null) {
                blend.Write(outWriter, "blend", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteBlur(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (blur != null) {
                blur.Write(outWriter, "blur", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteColorChange(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (colorChange != null) {
                colorChange.Write(outWriter, "clrChange", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// Written as clrRepl; the field is a ColorChoice6 through the ColorReplaceEffect alias.
        /// </summary>
        public void WriteColorReplace(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (colorReplace != null) {
                colorReplace.Write(outWriter, "clrRepl", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// The duotone field is a ColorChoiceSequence through the ChildListNode alias, written
        /// under its own element name.
        /// </summary>
        public void WriteDuotone(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (duotone != null) {
                duotone.Write(outWriter, "duotone", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteFill(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (fill != null) {
                fill.Write(outWriter, "fill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteFillOverlay(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (fillOverlay != null) {
                fillOverlay.Write(outWriter, "fillOverlay", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteGlow(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (glow != null) {
                glow.Write(outWriter, "glow", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// Written as grayscl, the abbreviated name the constructor matches.
        /// </summary>
        public void WriteGrayscale(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (grayscale != null) {
                grayscale.Write(outWriter, "grayscl", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteHsl(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (hsl != null) {
                hsl.Write(outWriter, "hsl", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteInnerShadow(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (innerShadow != null) {
                innerShadow.Write(outWriter, "innerShdw", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// Written as lum; the field is a BrightnessContrastEffect through the LuminanceEffect
        /// alias.
        /// </summary>
        public void WriteLuminance(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (luminance != null) {
                luminance.Write(outWriter, "lum", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WriteOuterShadow(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (outerShadow != null) {
                outerShadow.Write(outWriter, "outerShdw", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        public void WritePresetShadow(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (presetShadow != null) {
                presetShadow.Write(outWriter, "prstShdw", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// The reflection field holds an OuterShadowEffect2, written under the reflection tag.
        /// </summary>
        public void WriteReflection(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (reflection != null) {
                reflection.Write(outWriter, "reflection", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// Written as relOff; the field is a TileOffset read from that element.
        /// </summary>
        public void WriteRelativeOffset(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (relativeOffset != null) {
                relativeOffset.Write(outWriter, "relOff", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// softEdge holds a GlowEffect, while the glow slot uses GlowEffect2, which is an alias for
        /// ColorChoice7; the two slots hold different types.
        /// </summary>
        public void WriteSoftEdge(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (softEdge != null) {
                softEdge.Write(outWriter, "softEdge", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// The tint field is a HueEffect through the TintEffect alias.
        /// </summary>
        public void WriteTint(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (tint != null) {
                tint.Write(outWriter, "tint", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// Written as xfrm and always last among the children.
        /// </summary>
        public void WriteTransform(TextWriter outWriter, WriteContext context) {
            outWriter.Write("\n");
            if (transform != null) {
                transform.Write(outWriter, "xfrm", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
            }
        }

        /// <summary>
        /// Runs before the named slots. A null list writes nothing, and each entry, null or not,
        /// adds one newline. A set entry's tag is looked up with GetElementName from the EG_Effect
        /// group and the entry's runtime type rather than fixed here.
        /// </summary>
        public void WriteEffects(TextWriter outWriter, WriteContext context) {
            if (effects == null) {
                return;
            }
            foreach (ICopyable effect in effects) {
                outWriter.Write("\n");
                if (effect != null) {
                    effect.Write(outWriter, this.GetElementName("EG_Effect", effect.GetType()), "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        /// <summary>
        /// Builds a fresh container and copies each child through that child's own copy method,
        /// keeping null slots null. type and its specified flag are always copied.
        /// </summary>
        public EffectContainer Clone() {
            EffectContainer clonedObject = new EffectContainer();
            clonedObject.containerType = containerType;
            clonedObject.containerTypeSpecified = containerTypeSpecified;
            // The name is copied only when it is specified. Otherwise the clone keeps whatever its
            // parameterless constructor left, with the flag false, so original and clone write the
            // same attributes.
            if (containerNameSpecified) {
                clonedObject.containerNameSpecified = true;
                clonedObject.containerName = containerName;
            }
            // The nested container is cloned recursively, so a chain of cont elements is copied to
            // its full depth.
            clonedObject.nestedContainer = nestedContainer == null ? null : nestedContainer.Clone();
            clonedObject.effectReference = effectReference == null ? null : effectReference.DeepCopy();
            clonedObject.alphaBiLevel = alphaBiLevel == null ? null : alphaBiLevel.Clone();
            clonedObject.alphaCeiling = alphaCeiling == null ? null : alphaCeiling.Clone();
            clonedObject.alphaFloor = alphaFloor == null ? null : alphaFloor.Clone();
            clonedObject.alphaInverse = alphaInverse == null ? null : alphaInverse.CloneColor();
            clonedObject.alphaModulation = alphaModulation == null ? null : alphaModulation.CloneContainer();
            clonedObject.alphaModulationFixed = alphaModulationFixed == null ? null : alphaModulationFixed.Duplicate();
            clonedObject.alphaOutset = alphaOutset == null ? null : alphaOutset.Duplicate();
            clonedObject.alphaReplace = alphaReplace == null ? null : alphaReplace.Duplicate();
            clonedObject.biLevel = biLevel == null ? null : biLevel.Clone();
            clonedObject.blend = blend == null ? null : blend.Clone();
            clonedObject.blur = blur == null ? null : blur.Clone();
            clonedObject.colorChange = colorChange == null ? null : colorChange.Clone();
            clonedObject.colorReplace = colorReplace == null ? null : colorReplace.DeepCopy();
            clonedObject.duotone = duotone == null ? null : duotone.DeepCopy();
            clonedObject.fill = fill == null ? null : fill.DeepCopy();
            clonedObject.fillOverlay = fillOverlay == null ? null : fillOverlay.Duplicate();
            clonedObject.glow = glow == null ? null : glow.DeepCopy();
            clonedObject.grayscale = grayscale == null ? null : grayscale.Duplicate();
            clonedObject.hsl = hsl == null ? null : hsl.Duplicate();
            clonedObject.innerShadow = innerShadow == null ? null : innerShadow.DeepCopy();
            clonedObject.luminance = luminance == null ? null : luminance.Copy();
            clonedObject.outerShadow = outerShadow == null ? null : outerShadow.Copy();
            clonedObject.presetShadow = presetShadow == null ? null : presetShadow.Clone();
            clonedObject.reflection = reflection == null ? null : reflection.Clone();
            clonedObject.relativeOffset = relativeOffset == null ? null : relativeOffset.DeepCopy();
            clonedObject.softEdge = softEdge == null ? null : softEdge.Clone();
            clonedObject.tint = tint == null ? null : tint.Copy();
            clonedObject.transform = transform == null ? null : transform.CreateCopy();
            // Entries are copied one by one through Copy and added to the clone's list. This loop
            // has no null checks, so it relies on both lists existing and holding no null entries.
            foreach (ICopyable effect in effects) {
                clonedObject.effects.Add((ICopyable)effect.Copy());
            }
            return clonedObject;
        }

        /// <summary>
        /// IEffectListCopyable.CopyEffect, ICopyable.Copy and CloneElement all return the same deep
        /// copy produced by Clone.
        /// </summary>
        IEffectListCopyable IEffectListCopyable.CopyEffect() {
            return Clone();
        }

        /// <summary>
        /// Copying through ICopyable also goes through Clone, so list entries copied by another
        /// container's loop are full deep copies.
        /// </summary>
        ICopyable ICopyable.Copy() {
            return Clone();
        }

        /// <summary>
        /// Gives ElementBase callers the same deep copy as the interface routes.
        /// </summary>
        public override ElementBase CloneElement() {
            return Clone();
        }
    }
}
