/*
 * Reads and writes a DrawingML shape-properties element. The element carries an optional
 * black-and-white mode attribute, a transform, one fill chosen from six kinds, one effect chosen
 * from two kinds, 3D scene settings and an extension list. Parsing stores every recognized child
 * in its own field, and records in fillKind and effectKind which fill and which effect was read
 * last. Writing emits the children in a fixed order, but a fill or effect is written only when its
 * field matches the recorded kind, so fillKind and effectKind decide the output. Duplicate copies
 * the fields, including both kinds, so a clone writes the same choice.
 */
using System;
using System.Xml;
using System.IO;
using System.Xml.Schema;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {    
    internal partial class ShapeProperties2 : ElementBase {
        public ShapeProperties2() : base() {
        }
        
        public ShapeProperties2(System.Xml.XmlReader reader) : 
                base(reader) {
            // The attribute is read before the loop moves the reader off the start tag. A missing
            // or empty value leaves blackWhiteModeSpecified false, so WriteAttributes omits the
            // attribute.
            string bwMode;
            bwMode = reader.GetAttribute("bwMode", "");
            if ((bwMode != null)) {
                if ((bwMode.Length > 0)) {
                    this.blackWhiteMode = BwModeParser.Parse(bwMode);
                    blackWhiteModeSpecified = true;
                }
            }
            XmlReader current = reader;
            bool handled = false;
            // Same loop as the other element readers. The base ProcessElement gets the first
            // chance at each child, accepted children are skipped without an extra Read, and a
            // recognized child is parsed from a subtree reader positioned on its start tag.
            while (!(current.EOF)) {
                if (!(handled)) {
                    current.Read();
                }
                handled = false;
                if ((current.NodeType != XmlNodeType.Element)) {
                    continue;
                }
                handled = ProcessElement(current);
                if (handled) {
                    current.Skip();
                    continue;
                }
                if ((current.LocalName == "xfrm")) {
                    XmlReader xfrmReader = current.ReadSubtree();
                    xfrmReader.Read();
                    xfrm = new Transform2D2(xfrmReader);
                    continue;
                }
                // Each fill branch both stores its element and sets fillKind. If the input holds
                // several fills, for example solidFill followed by gradFill, both fields are
                // filled but fillKind ends as GradientFill, and only the gradient is written back.
                if ((current.LocalName == "noFill")) {
                    XmlReader noFillReader = current.ReadSubtree();
                    noFillReader.Read();
                    noFill = new IgnoredElement(noFillReader);
                    fillKind = FillKind.NoFill;
                    continue;
                }
                if ((current.LocalName == "solidFill")) {
                    XmlReader solidFillReader = current.ReadSubtree();
                    solidFillReader.Read();
                    solidFill = new ColorChoice(solidFillReader);
                    fillKind = FillKind.SolidFill;
                    continue;
                }
                if ((current.LocalName == "gradFill")) {
                    XmlReader gradFillReader = current.ReadSubtree();
                    gradFillReader.Read();
                    gradFill = new GradientFill(gradFillReader);
                    fillKind = FillKind.GradientFill;
                    continue;
                }
                if ((current.LocalName == "blipFill")) {
                    XmlReader blipFillReader = current.ReadSubtree();
                    blipFillReader.Read();
                    blipFill = new BlipFill2(blipFillReader);
                    fillKind = FillKind.BlipFill;
                    continue;
                }
                if ((current.LocalName == "pattFill")) {
                    XmlReader pattFillReader = current.ReadSubtree();
                    pattFillReader.Read();
                    pattFill = new PatternFill(pattFillReader);
                    fillKind = FillKind.PatternFill;
                    continue;
                }
                if ((current.LocalName == "grpFill")) {
                    XmlReader grpFillReader = current.ReadSubtree();
                    grpFillReader.Read();
                    grpFill = new NoFill(grpFillReader);
                    fillKind = FillKind.GroupFill;
                    continue;
                }
                // effectLst and effectDag follow the same last-one-wins rule through effectKind.
                if ((current.LocalName == "effectLst")) {
                    XmlReader effectLstReader = current.ReadSubtree();
                    effectLstReader.Read();
                    effectLst = new EffectList(effectLstReader);
                    effectKind = EffectKind.EffectList;
                    continue;
                }
                if ((current.LocalName == "effectDag")) {
                    XmlReader effectDagReader = current.ReadSubtree();
                    effectDagReader.Read();
                    effectDag = new Blip2(effectDagReader);
                    effectKind = EffectKind.EffectDag;
                    continue;
                }
                // scene3d and extLst are not part of a choice, so they carry no kind field and are
                // written whenever they are set.
                if ((current.LocalName == "scene3d")) {
                    XmlReader scene3dReader = current.ReadSubtree();
                    scene3dReader.Read();
                    scene3d = new Scene3DProperties(scene3dReader);
                    continue;
                }
                if ((current.LocalName == "extLst")) {
                    XmlReader extLstReader = current.ReadSubtree();
                    extLstReader.Read();
                    extLst = new ExtensionList2(extLstReader);
                    continue;
                }
            }
        }
        
        /// <summary>
        /// Only the attribute flag is reset here, so a reset instance writes no bwMode.
        /// </summary>
        protected override void ResetState() {
            this.blackWhiteModeSpecified = false;
        }
        
        protected override void InitializeState() {
        }
        
        protected override void ClearState() {
        }

        public override void WriteElement(TextWriter writer, string localName, WriteContext context, System.Boolean declareNamespaces) {
            this.WriteElementCore(writer, localName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(TextWriter writer, string localName, WriteContext context) {
            this.WriteElementCore(writer, localName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        
        /// <summary>
        /// The mode is written only when the flag is set, so a default blackWhiteMode value alone
        /// never produces the attribute.
        /// </summary>
        public override void WriteAttributes(TextWriter writer) {
            if (this.blackWhiteModeSpecified) {
                writer.Write(" bwMode=\"");
                ElementBase.WriteValue(writer, this.blackWhiteMode);
                writer.Write("\"");
            }
        }

        /// <summary>
        /// The children are written in this fixed order whatever order they had in the input. At
        /// most one of the six fill writers and one of the two effect writers produce output, as
        /// selected by fillKind and effectKind.
        /// </summary>
        public override void WriteChildren(TextWriter writer, WriteContext context) {
            this.WriteTransform(writer, context);
            this.WriteNoFill(writer, context);
            this.WriteSolidFill(writer, context);
            this.WriteGradientFill(writer, context);
            this.WriteBlipFill(writer, context);
            this.WritePatternFill(writer, context);
            this.WriteGroupFill(writer, context);
            this.WriteEffectList(writer, context);
            this.WriteEffectDag(writer, context);
            this.WriteScene3D(writer, context);
            this.WriteExtLst(writer, context);
        }
        
        /// <summary>
        /// The transform, scene3d and extension list writers emit their newline before the null
        /// check, so they add a line break even when their child is absent.
        /// </summary>
        public void WriteTransform(TextWriter writer, WriteContext settings) {
            writer.Write("\n");
            if ((this.xfrm == null)) {
                return;
            }
            this.xfrm.Write(writer, "xfrm", "http://schemas.openxmlformats.org/drawingml/2006/main", settings);
        }
        
        /// <summary>
        /// The fill writers check the kind before anything else, so a non-selected fill adds no
        /// newline at all. If fillKind is NoFill but noFill is null, only the newline is written.
        /// </summary>
        public void WriteNoFill(TextWriter writer, WriteContext settings) {
            if ((this.fillKind != FillKind.NoFill)) {
                return;
            }
            writer.Write("\n");
            if ((this.noFill == null)) {
                return;
            }
            this.noFill.Write(writer, "noFill", "http://schemas.openxmlformats.org/drawingml/2006/main", settings);
        }
        
        public void WriteSolidFill(TextWriter writer, WriteContext settings) {
            if ((this.fillKind != FillKind.SolidFill)) {
                return;
            }
            writer.Write("\n");
            if ((this.solidFill == null)) {
                return;
            }
            this.solidFill.Write(writer, "solidFill", "http://schemas.openxmlformats.org/drawingml/2006/main", settings);
        }
        
        public void WriteGradientFill(TextWriter writer, WriteContext settings) {
            if ((this.fillKind != FillKind.GradientFill)) {
                return;
            }
            writer.Write("\n");
            if ((this.gradFill == null)) {
                return;
            }
            this.gradFill.Write(writer, "gradFill", "http://schemas.openxmlformats.org/drawingml/2006/main", settings);
        }
        
        public void WriteBlipFill(TextWriter writer, WriteContext settings) {
            if ((this.fillKind != FillKind.BlipFill)) {
                return;
            }
            writer.Write("\n");
            if ((this.blipFill == null)) {
                return;
            }
            this.blipFill.Write(writer, "blipFill", "http://schemas.openxmlformats.org/drawingml/2006/main", settings);
        }
        
        public void WritePatternFill(TextWriter writer, WriteContext settings) {
            if ((this.fillKind != FillKind.PatternFill)) {
                return;
            }
            writer.Write("\n");
            if ((this.pattFill == null)) {
                return;
            }
            this.pattFill.Write(writer, "pattFill", "http://schemas.openxmlformats.org/drawingml/2006/main", settings);
        }
        
        public void WriteGroupFill(TextWriter writer, WriteContext settings) {
            if ((this.fillKind != FillKind.GroupFill)) {
                return;
            }
            writer.Write("\n");
            if ((this.grpFill == null)) {
                return;
            }
            this.grpFill.Write(writer, "grpFill", "http://schemas.openxmlformats.org/drawingml/2006/main", settings);
        }
        
        /// <summary>
        /// The effect writers use the same kind-then-null checks as the fills, keyed on effectKind.
        /// </summary>
        public void WriteEffectList(TextWriter writer, WriteContext settings) {
            if ((this.effectKind != EffectKind.EffectList)) {
                return;
            }
            writer.Write("\n");
            if ((this.effectLst == null)) {
                return;
            }
            this.effectLst.Write(writer, "effectLst", "http://schemas.openxmlformats.org/drawingml/2006/main", settings);
        }
        
        public void WriteEffectDag(TextWriter writer, WriteContext settings) {
            if ((this.effectKind != EffectKind.EffectDag)) {
                return;
            }
            writer.Write("\n");
            if ((this.effectDag == null)) {
                return;
            }
            this.effectDag.Write(writer, "effectDag", "http://schemas.openxmlformats.org/drawingml/2006/main", settings);
        }
        
        public void WriteScene3D(TextWriter writer, WriteContext settings) {
            writer.Write("\n");
            if ((this.scene3d == null)) {
                return;
            }
            this.scene3d.Write(writer, "scene3d", "http://schemas.openxmlformats.org/drawingml/2006/main", settings);
        }
        
        public void WriteExtLst(TextWriter writer, WriteContext settings) {
            writer.Write("\n");
            if ((this.extLst == null)) {
                return;
            }
            this.extLst.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", settings);
        }
        
        /// <summary>
        /// Each non-null child is copied through its own copy method and null children stay null.
        /// Fill and effect fields that were not selected are copied too, but they stay silent when
        /// written because the kinds come across unchanged.
        /// </summary>
        public ShapeProperties2 Duplicate() {
            ShapeProperties2 clone = new ShapeProperties2();
            // The mode is copied only together with its flag, so an unset attribute stays unset on
            // the clone.
            if (this.blackWhiteModeSpecified) {
                clone.blackWhiteModeSpecified = true;
                clone.blackWhiteMode = this.blackWhiteMode;
            }
            clone.xfrm = ((this.xfrm == null)?(null):(this.xfrm.CloneTransform2D()));
            clone.noFill = ((this.noFill == null)?(null):(this.noFill.Copy()));
            clone.solidFill = ((this.solidFill == null)?(null):(this.solidFill.DeepCopy()));
            clone.gradFill = ((this.gradFill == null)?(null):(this.gradFill.DeepCopy()));
            clone.blipFill = ((this.blipFill == null)?(null):(this.blipFill.Clone()));
            clone.pattFill = ((this.pattFill == null)?(null):(this.pattFill.Clone()));
            clone.grpFill = ((this.grpFill == null)?(null):(this.grpFill.Create()));
            clone.effectLst = ((this.effectLst == null)?(null):(this.effectLst.CopyEffects()));
            clone.effectDag = ((this.effectDag == null)?(null):(this.effectDag.CloneBlip()));
            clone.scene3d = ((this.scene3d == null)?(null):(this.scene3d.DeepCopy()));
            clone.extLst = ((this.extLst == null)?(null):(this.extLst.Clone()));
            // Without these two assignments the clone would keep its default kinds and could write
            // a different fill or effect, or none, than the source.
            clone.fillKind = this.fillKind;
            clone.effectKind = this.effectKind;
            return clone;
        }

        /// <summary>
        /// The base-typed clone entry point simply returns Duplicate, so both paths give the same
        /// copy.
        /// </summary>
        public override ElementBase CloneElement() {
            return this.Duplicate();
        }
    }
}
