/*
 * Models one DrawingML colour element: an optional val attribute, a fixed set of optional
 * adjustment children and a list of colour-transform choices, and moves it between XML, objects
 * and copies. The reading constructor takes val from the current node, then walks the reader,
 * gives each recognised child element its own subtree reader and stores the result in the matching
 * field. On output, WriteElement passes the DrawingML main namespace to the inherited
 * WriteElementCore, while WriteAttributes and WriteChildren emit val and then the children in a
 * fixed order, with the choice list first. DeepCopy builds a new instance field by field, cloning
 * each child through that child's own copy method.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Holds one colour-adjustment element. It carries a val attribute (the preset colour name) plus an optional
	/// child for each tint, shade, alpha, hue, saturation, luminance, red, green, blue and gamma
	/// adjustment, and it can be read from XML, written back out and deep-copied.
	/// </summary>
	internal partial class ColorTransformsElement : ElementBase, IColorChoice, RalraRa.OfficeWriter.PowerPointWriter.Parser.IElementWriter {
        /// <summary>
        /// Namespace URI for this element and for every child it writes, so all children come out
        /// in the same DrawingML 2006 main namespace as their parent.
        /// </summary>
        private const string MainNamespace = "http://schemas.openxmlformats.org/drawingml/2006/main";

        /// <summary>
        /// Creates an element with no val and no children. DeepCopy starts from this constructor
        /// and then fills in each field.
        /// </summary>
        public ColorTransformsElement() {
        }

        /// <summary>
        /// Reads val from the reader's current node before any Read call, so the reader must
        /// already be on this element's start tag. The loop then runs until the reader reaches its
        /// end, so it consumes everything the given reader can supply; OpenSubtree limits each
        /// child's reader to a single element in the same way.
        /// </summary>
        public ColorTransformsElement(System.Xml.XmlReader reader) : 
                base(reader) {
            // The attribute is only taken when it is present and non-empty. Otherwise val keeps
            // its null default and valSpecified stays false, so the two fields tell a
            // missing value apart from a parsed one.
            System.String attr = reader.GetAttribute("val", "");
            if (attr != null) {
                if (attr.Length > 0) {
                    this.val = ValueParser.Parse(attr);
                    this.valSpecified = true;
                }
            }
            // Carries one fact across passes: whether the previous pass already moved the reader
            // with Skip. Skip leaves the reader on the node after the skipped element, so a
            // further Read would step past that node and could miss a sibling child.
            System.Boolean skipped = false;
            while (!reader.EOF) {
                if (!skipped) {
                    reader.Read();
                }
                skipped = false;
                // Text, whitespace, comments and end tags are passed over, so only start tags
                // reach the checks below.
                if (reader.NodeType != XmlNodeType.Element) {
                    continue;
                }
                // ProcessElement sees every element first. When it returns true, the whole element
                // is skipped and none of the name checks run for it. For example, if it claims a
                // tint element, the tint field keeps its previous value.
                skipped = this.ProcessElement(reader);
                if (skipped) {
                    reader.Skip();
                }
                else if (reader.LocalName == "tint") {
                    // Each child constructor receives a fresh subtree reader from OpenSubtree, so
                    // it can only read up to that child's own end tag.
                    this.tint = new StringValueElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "shade") {
                    this.shade = new StringValueElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "comp") {
                    this.comp = new EmptyElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "inv") {
                    this.inv = new PassThroughElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "gray") {
                    this.gray = new EmptyGraphicFrameLocks(OpenSubtree(reader));
                }
                else if (reader.LocalName == "alpha") {
                    this.alpha = new StringValueElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "alphaOff") {
                    this.alphaOff = new ValueElement2(OpenSubtree(reader));
                }
                else if (reader.LocalName == "alphaMod") {
                    this.alphaMod = new TextValueElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "hue") {
                    this.hue = new IntValueElement3(OpenSubtree(reader));
                }
                else if (reader.LocalName == "hueOff") {
                    this.hueOff = new IntegerAttribute(OpenSubtree(reader));
                }
                else if (reader.LocalName == "hueMod") {
                    this.hueMod = new TextValueElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "sat") {
                    this.sat = new StringAttributeElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "satOff") {
                    this.satOff = new StringAttributeElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "satMod") {
                    this.satMod = new StringAttributeElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "lum") {
                    this.lum = new StringAttributeElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "lumMod") {
                    this.lumMod = new StringAttributeElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "lumOff") {
                    this.lumOff = new StringAttributeElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "red") {
                    this.red = new StringAttributeElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "redOff") {
                    this.redOff = new StringAttributeElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "redMod") {
                    this.redMod = new StringAttributeElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "green") {
                    this.green = new StringAttributeElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "greenOff") {
                    this.greenOff = new StringAttributeElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "greenMod") {
                    this.greenMod = new StringAttributeElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "blue") {
                    this.blue = new StringAttributeElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "blueOff") {
                    this.blueOff = new StringAttributeElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "blueMod") {
                    this.blueMod = new StringAttributeElement(OpenSubtree(reader));
                }
                else if (reader.LocalName == "gamma") {
                    this.gamma = new ColorModifierSet(OpenSubtree(reader));
                }
                else if (reader.LocalName == "invGamma") {
                    this.invGamma = new InverseGammaTransform(OpenSubtree(reader));
                }
            }
        }

        /// <summary>
        /// ReadSubtree returns a reader that has not yet read anything. The extra Read places it on
        /// the child's start tag, so the child constructor can read the child's attributes straight
        /// away, as this constructor does with val.
        /// </summary>
        private static System.Xml.XmlReader OpenSubtree(System.Xml.XmlReader reader) {
            System.Xml.XmlReader subtree = reader.ReadSubtree();
            subtree.Read();
            return subtree;
        }

        /// <summary>
        /// This class has nothing to reset or prepare in these two base hooks, so both are left
        /// empty.
        /// </summary>
        protected override void ResetState()
        {
        }
        protected override void InitializeState()
        {
        }
        /// <summary>
        /// Replaces colorTransforms with a new empty list and drops any earlier choices. This is
        /// the only member in this class that creates the list. The reading constructor never adds
        /// to it, so after parsing it holds only entries that other code puts there.
        /// </summary>
        protected override void ClearState()
        {
            this.colorTransforms = new System.Collections.Generic.List<ColorTransformChoice>();
        }

		/// <summary>
		/// One field per optional adjustment child. A null field means the child is absent and its
		/// element is not written. The field types differ from child to child, so DeepCopy clones
		/// each one with its own type's method.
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
		/// Choices are written before all the fixed children. Each item's runtime type selects its
		/// element name at write time.
		/// </summary>
		private System.Collections.Generic.List<ColorTransformChoice> colorTransforms;

		/// <summary>
		/// null marks "not read from the file"; valSpecified records whether a real value
		/// was parsed or copied in.
		/// </summary>
		public System.String val;

		/// <summary>
		/// WriteAttributes checks only this flag. Assigning val without also setting this to true
		/// writes no attribute at all.
		/// </summary>
		public System.Boolean valSpecified = false;

        /// <summary>
        /// These properties get and set the fields directly, with no checks. Setting one to null
        /// removes that child from the output, but its write method still emits a newline.
        /// </summary>
        public StringValueElement Tint {
            get { return this.tint; }
            set { this.tint = value; }
        }
        public StringValueElement Shade {
            get { return this.shade; }
            set { this.shade = value; }
        }
        public EmptyElement Comp {
            get { return this.comp; }
            set { this.comp = value; }
        }
        public PassThroughElement Inv {
            get { return this.inv; }
            set { this.inv = value; }
        }
        public EmptyGraphicFrameLocks Gray {
            get { return this.gray; }
            set { this.gray = value; }
        }
        public StringValueElement Alpha {
            get { return this.alpha; }
            set { this.alpha = value; }
        }
        public ValueElement2 AlphaOff {
            get { return this.alphaOff; }
            set { this.alphaOff = value; }
        }
        public TextValueElement AlphaMod {
            get { return this.alphaMod; }
            set { this.alphaMod = value; }
        }
        public IntValueElement3 Hue {
            get { return this.hue; }
            set { this.hue = value; }
        }
        public IntegerAttribute HueOff {
            get { return this.hueOff; }
            set { this.hueOff = value; }
        }
        public TextValueElement HueMod {
            get { return this.hueMod; }
            set { this.hueMod = value; }
        }
        public StringAttributeElement Sat {
            get { return this.sat; }
            set { this.sat = value; }
        }
        public StringAttributeElement SatOff {
            get { return this.satOff; }
            set { this.satOff = value; }
        }
        public StringAttributeElement SatMod {
            get { return this.satMod; }
            set { this.satMod = value; }
        }
        public StringAttributeElement Lum {
            get { return this.lum; }
            set { this.lum = value; }
        }
        public StringAttributeElement LumMod {
            get { return this.lumMod; }
            set { this.lumMod = value; }
        }
        public StringAttributeElement LumOff {
            get { return this.lumOff; }
            set { this.lumOff = value; }
        }
        public StringAttributeElement Red {
            get { return this.red; }
            set { this.red = value; }
        }
        public StringAttributeElement RedOff {
            get { return this.redOff; }
            set { this.redOff = value; }
        }
        public StringAttributeElement RedMod {
            get { return this.redMod; }
            set { this.redMod = value; }
        }
        public StringAttributeElement Green {
            get { return this.green; }
            set { this.green = value; }
        }
        public StringAttributeElement GreenOff {
            get { return this.greenOff; }
            set { this.greenOff = value; }
        }
        public StringAttributeElement GreenMod {
            get { return this.greenMod; }
            set { this.greenMod = value; }
        }
        public StringAttributeElement Blue {
            get { return this.blue; }
            set { this.blue = value; }
        }
        public StringAttributeElement BlueOff {
            get { return this.blueOff; }
            set { this.blueOff = value; }
        }
        public StringAttributeElement BlueMod {
            get { return this.blueMod; }
            set { this.blueMod = value; }
        }
        public ColorModifierSet Gamma {
            get { return this.gamma; }
            set { this.gamma = value; }
        }
        public InverseGammaTransform InvGamma {
            get { return this.invGamma; }
            set { this.invGamma = value; }
        }

        /// <summary>
        /// Both overloads send MainNamespace to WriteElementCore. This one also forwards
        /// declareNamespaces; the other overload calls the WriteElementCore form without it.
        /// </summary>
        public override void WriteElement
                (System.IO.TextWriter writer, System.String name
                , WriteContext context, System.Boolean declareNamespaces
        ) {
            this.WriteElementCore(writer, name, MainNamespace, context, declareNamespaces);
        }
        public override void WriteElement
                (System.IO.TextWriter writer, System.String name
                , WriteContext context
        ) {
            this.WriteElementCore(writer, name, MainNamespace, context);
        }
        /// <summary>
        /// When specified, the value is written as a single val attribute, quoted.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer) {
            // An empty val in the input never sets valSpecified, so reading val="" and writing the
            // element back drops the attribute completely.
            if (this.valSpecified) {
                writer.Write(" val=\"");
                ElementBase.WriteValue(writer, this.val);
                writer.Write("\"");
            }
        }

		/// <summary>
		/// Output order is fixed: first the choice list, then tint through invGamma in this
		/// sequence, whatever order the input used. Reordering these calls changes the element
		/// order in the written XML. Each of the 28 fixed slots writes a newline even when its
		/// field is null, so an element with no children and no choices still produces 28 newlines.
		/// </summary>
		public override void WriteChildren
        (System.IO.TextWriter writer, WriteContext context
        ) {
            this.WriteCompositeColors(writer, context);
            WriteTint(writer, context);
            WriteShade(writer, context);
            WriteComp(writer, context);
            WriteInv(writer, context);
            WriteGray(writer, context);
            WriteAlpha(writer, context);
            WriteAlphaOff(writer, context);
            WriteAlphaMod(writer, context);
            WriteHue(writer, context);
            WriteHueOff(writer, context);
            WriteHueMod(writer, context);
            WriteSat(writer, context);
            WriteSatOff(writer, context);
            WriteSatMod(writer, context);
            WriteLum(writer, context);
            WriteLumMod(writer, context);
            WriteLumOff(writer, context);
            WriteRed(writer, context);
            WriteRedOff(writer, context);
            WriteRedMod(writer, context);
            WriteGreen(writer, context);
            WriteGreenOff(writer, context);
            WriteGreenMod(writer, context);
            WriteBlue(writer, context);
            WriteBlueOff(writer, context);
            WriteBlueMod(writer, context);
            WriteGamma(writer, context);
            WriteInvGamma(writer, context);
        }
        /// <summary>
        /// Each WriteX method follows the same pattern. It writes a newline unconditionally, then
        /// writes the child under its fixed tag name in MainNamespace only when the field is set.
        /// rootNode is passed through unchanged to the child's Write.
        /// </summary>
        public void WriteTint(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.tint != null) {
                this.tint.Write(writer, "tint", MainNamespace, rootNode);
            }
        }
        public void WriteShade(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.shade != null) {
                this.shade.Write(writer, "shade", MainNamespace, rootNode);
            }
        }
        public void WriteComp(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.comp != null) {
                this.comp.Write(writer, "comp", MainNamespace, rootNode);
            }
        }
        public void WriteInv(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.inv != null) {
                this.inv.Write(writer, "inv", MainNamespace, rootNode);
            }
        }
        public void WriteGray(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.gray != null) {
                this.gray.Write(writer, "gray", MainNamespace, rootNode);
            }
        }
        public void WriteAlpha(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.alpha != null) {
                this.alpha.Write(writer, "alpha", MainNamespace, rootNode);
            }
        }
        public void WriteAlphaOff(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.alphaOff != null) {
                this.alphaOff.Write(writer, "alphaOff", MainNamespace, rootNode);
            }
        }
        public void WriteAlphaMod(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.alphaMod != null) {
                this.alphaMod.Write(writer, "alphaMod", MainNamespace, rootNode);
            }
        }
        public void WriteHue(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.hue != null) {
                this.hue.Write(writer, "hue", MainNamespace, rootNode);
            }
        }
        public void WriteHueOff(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.hueOff != null) {
                this.hueOff.Write(writer, "hueOff", MainNamespace, rootNode);
            }
        }
        public void WriteHueMod(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.hueMod != null) {
                this.hueMod.Write(writer, "hueMod", MainNamespace, rootNode);
            }
        }
        public void WriteSat(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.sat != null) {
                this.sat.Write(writer, "sat", MainNamespace, rootNode);
            }
        }
        public void WriteSatOff(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.satOff != null) {
                this.satOff.Write(writer, "satOff", MainNamespace, rootNode);
            }
        }
        public void WriteSatMod(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.satMod != null) {
                this.satMod.Write(writer, "satMod", MainNamespace, rootNode);
            }
        }
        public void WriteLum(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.lum != null) {
                this.lum.Write(writer, "lum", MainNamespace, rootNode);
            }
        }
        public void WriteLumMod(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.lumMod != null) {
                this.lumMod.Write(writer, "lumMod", MainNamespace, rootNode);
            }
        }
        public void WriteLumOff(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.lumOff != null) {
                this.lumOff.Write(writer, "lumOff", MainNamespace, rootNode);
            }
        }
        public void WriteRed(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.red != null) {
                this.red.Write(writer, "red", MainNamespace, rootNode);
            }
        }
        public void WriteRedOff(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.redOff != null) {
                this.redOff.Write(writer, "redOff", MainNamespace, rootNode);
            }
        }
        public void WriteRedMod(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.redMod != null) {
                this.redMod.Write(writer, "redMod", MainNamespace, rootNode);
            }
        }
        public void WriteGreen(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.green != null) {
                this.green.Write(writer, "green", MainNamespace, rootNode);
            }
        }
        public void WriteGreenOff(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.greenOff != null) {
                this.greenOff.Write(writer, "greenOff", MainNamespace, rootNode);
            }
        }
        public void WriteGreenMod(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.greenMod != null) {
                this.greenMod.Write(writer, "greenMod", MainNamespace, rootNode);
            }
        }
        public void WriteBlue(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.blue != null) {
                this.blue.Write(writer, "blue", MainNamespace, rootNode);
            }
        }
        public void WriteBlueOff(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.blueOff != null) {
                this.blueOff.Write(writer, "blueOff", MainNamespace, rootNode);
            }
        }
        public void WriteBlueMod(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.blueMod != null) {
                this.blueMod.Write(writer, "blueMod", MainNamespace, rootNode);
            }
        }
        public void WriteGamma(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.gamma != null) {
                this.gamma.Write(writer, "gamma", MainNamespace, rootNode);
            }
        }
        public void WriteInvGamma(System.IO.TextWriter writer, WriteContext rootNode) {
            writer.Write("\n");
            if (this.invGamma != null) {
                this.invGamma.Write(writer, "invGamma", MainNamespace, rootNode);
            }
        }
        /// <summary>
        /// A null list writes nothing, not even a newline. Every entry, including a null entry,
        /// gets one newline, but only non-null entries are written as elements. For example, three
        /// entries with one null give three newlines and two elements.
        /// </summary>
        public void WriteCompositeColors(System.IO.TextWriter writer, WriteContext rootNode)
        {
            if (this.colorTransforms == null) {
                return;
            }
            foreach (ColorTransformChoice wrapperItem in this.colorTransforms) {
                writer.Write("\n");
                if (wrapperItem != null) {
                    // The tag name is looked up in the EG_ColorTransform group by the item's
                    // runtime type, so two items of the same class always get the same tag.
                    wrapperItem.Write(writer, this.GetElementName("EG_ColorTransform", wrapperItem.GetType()), MainNamespace, rootNode);
                }
            }
        }
        /// <summary>
        /// Both clone entry points, the explicit interface one and the base override, go through
        /// DeepCopy. Changes to copying therefore need to be made in one place only.
        /// </summary>
        IColorChoice IColorChoice.Clone() => this.DeepCopy();
        public override ElementBase CloneElement() => this.DeepCopy();
        /// <summary>
        /// Fields are copied one by one. The ?. operator keeps an absent child absent in the copy
        /// instead of failing on null. val is a string and strings are immutable in .NET, so
        /// sharing the reference is enough.
        /// </summary>
        public ColorTransformsElement DeepCopy()     {
            ColorTransformsElement copy = new ColorTransformsElement();
            copy.val = this.val;
            copy.valSpecified = this.valSpecified;
            copy.tint = this.tint?.CloneStringValue();
            copy.shade = this.shade?.CloneStringValue();
            copy.comp = this.comp?.CloneTyped();
            copy.inv = this.inv?.ClonePassThrough();
            copy.gray = this.gray?.CreateEmpty();
            copy.alpha = this.alpha?.CloneStringValue();
            copy.alphaOff = this.alphaOff?.CloneValue();
            copy.alphaMod = this.alphaMod?.CloneTextValue();
            copy.hue = this.hue?.CloneIntValue();
            copy.hueOff = this.hueOff?.Duplicate();
            copy.hueMod = this.hueMod?.CloneTextValue();
            copy.sat = this.sat?.CloneStringAttribute();
            copy.satOff = this.satOff?.CloneStringAttribute();
            copy.satMod = this.satMod?.CloneStringAttribute();
            copy.lum = this.lum?.CloneStringAttribute();
            copy.lumMod = this.lumMod?.CloneStringAttribute();
            copy.lumOff = this.lumOff?.CloneStringAttribute();
            copy.red = this.red?.CloneStringAttribute();
            copy.redOff = this.redOff?.CloneStringAttribute();
            copy.redMod = this.redMod?.CloneStringAttribute();
            copy.green = this.green?.CloneStringAttribute();
            copy.greenOff = this.greenOff?.CloneStringAttribute();
            copy.greenMod = this.greenMod?.CloneStringAttribute();
            copy.blue = this.blue?.CloneStringAttribute();
            copy.blueOff = this.blueOff?.CloneStringAttribute();
            copy.blueMod = this.blueMod?.CloneStringAttribute();
            copy.gamma = this.gamma?.Copy();
            copy.invGamma = this.invGamma?.CloneInverseGamma();
            // Each choice is copied with CreateBaseElement and cast back to ColorTransformChoice.
            // The cast throws InvalidCastException if the returned object is not of that type. The
            // loop adds to the list the copy already holds instead of assigning a new one, so that
            // list must exist once the copy is constructed; ClearState is the member in this class
            // that creates it.
            foreach(ColorTransformChoice member in this.colorTransforms) 
                copy.colorTransforms.Add((ColorTransformChoice)member.CreateBaseElement());
            return copy;
        }
	}
}
