/*
 * Holds one DrawingML fill choice read from XML and writes it back out. The reader constructor
 * walks the element's children and hands each recognised fill element (noFill, solidFill,
 * gradFill, blipFill, pattFill, grpFill) to its own type through a subtree reader. It records in
 * Kind which fill was seen. On output, WriteChildren calls every per-fill writer in turn, but each
 * writer emits only when Kind names its case, so at most one fill child is written. CloneFill
 * copies every stored child together with Kind, so a copy writes the same branch.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    internal partial class FillEffect : ElementBase, ICopyable, IElementWriter {
        public  FillEffect() {
        }

        public  FillEffect(XmlReader reader) : base(reader) {
            XmlReader childReader = reader;
            bool skipped = false;
            // The loop runs until the reader reports EOF. After Skip the reader already sits on
            // the next node, so the skipped flag suppresses the Read at the top of the next pass;
            // otherwise a sibling would be passed over unseen.
            while (childReader.EOF == false) {
                if (skipped == false) {
                    childReader.Read();
                }
                skipped = false;
                // Text, whitespace and end-tag nodes carry nothing to store and are passed over.
                if (childReader.NodeType != XmlNodeType.Element) {
                    continue;
                }
                // The base class sees each element first; when it returns true the element is
                // skipped whole and is never matched against the fill names below.
                skipped = this.ProcessElement(childReader);
                if (skipped == true) {
                    childReader.Skip();
                    continue;
                }
                // If more than one fill element appears, each is stored in its own property, but
                // Kind ends up naming the last one, and only that one is written back.
                if (childReader.LocalName == "noFill") {
                    // ReadSubtree confines the child constructor to this element, since
                    // constructors of this kind read until EOF (as the loops in this document do).
                    // Read positions the new reader on the element itself so its attributes are
                    // available.
                    XmlReader rs = childReader.ReadSubtree();
                    rs.Read();
                    NoFill = new IgnoredElement(rs);
                    Kind = FillKind.NoFill;
                }
                else if (childReader.LocalName == "solidFill") {
                    XmlReader rs = childReader.ReadSubtree();
                    rs.Read();
                    SolidFill = new ColorChoice(rs);
                    Kind = FillKind.SolidFill;
                }
                else if (childReader.LocalName == "gradFill") {
                    XmlReader rs = childReader.ReadSubtree();
                    rs.Read();
                    GradientFill = new GradientFill(rs);
                    Kind = FillKind.GradientFill;
                }
                else if (childReader.LocalName == "blipFill") {
                    XmlReader rs = childReader.ReadSubtree();
                    rs.Read();
                    BlipFill = new BlipFill2(rs);
                    Kind = FillKind.BlipFill;
                }
                else if (childReader.LocalName == "pattFill") {
                    XmlReader rs = childReader.ReadSubtree();
                    rs.Read();
                    PatternFill = new PatternFill(rs);
                    Kind = FillKind.PatternFill;
                }
                else if (childReader.LocalName == "grpFill") {
                    XmlReader rs = childReader.ReadSubtree();
                    rs.Read();
                    GroupFill = new NoFill(rs);
                    Kind = FillKind.GroupFill;
                }
            }
        }

        protected override void ResetState() {
        }

        protected override void InitializeState() {
        }

        protected override void ClearState() {
        }

        /// <summary>
        /// Both WriteElement overloads fix the DrawingML 2006 main namespace; this one also passes
        /// the declareNamespaces flag through to WriteElementCore.
        /// </summary>
        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }

        /// <summary>
        /// The explicit interface members forward to the public overrides, so calls through
        /// IElementWriter and through ElementBase produce the same output.
        /// </summary>
        void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context, bool flag) {
            this.WriteElement(writer, name, context, flag);
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }

        void IElementWriter.WriteElement(TextWriter writer, string name, WriteContext context) {
            this.WriteElement(writer, name, context);
        }

        public override void WriteAttributes(TextWriter writer) {
        }

        void IElementWriter.WriteAttributes(TextWriter writer) {
            this.WriteAttributes(writer);
        }

        /// <summary>
        /// The calling order is fixed, but because each writer checks Kind, only the selected fill
        /// produces output.
        /// </summary>
        public override void WriteChildren(TextWriter writer, WriteContext context) {
            this.WriteNoFill(writer, context);
            this.WriteSolidFill(writer, context);
            this.WriteGradientFill(writer, context);
            this.WriteBlipFill(writer, context);
            this.WritePatternFill(writer, context);
            this.WriteGroupFill(writer, context);
        }

        void IElementWriter.WriteChildren(TextWriter writer, WriteContext context) {
            this.WriteChildren(writer, context);
        }

        /// <summary>
        /// Whenever Kind matches, a newline is written before the child, even when the stored
        /// element is null; in that case only the newline appears. The other per-fill writers
        /// follow the same pattern.
        /// </summary>
        public void WriteNoFill(TextWriter writer, WriteContext context) {
            if (Kind == FillKind.NoFill) {
                writer.Write("\n");
                if (NoFill != null) {
                    NoFill.WriteElementCore(writer, "noFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        public void WriteSolidFill(TextWriter writer, WriteContext context) {
            if (Kind == FillKind.SolidFill) {
                writer.Write("\n");
                if (SolidFill != null) {
                    SolidFill.Write(writer, "solidFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        public void WriteGradientFill(TextWriter writer, WriteContext context) {
            if (Kind == FillKind.GradientFill) {
                writer.Write("\n");
                if (GradientFill != null) {
                    GradientFill.Write(writer, "gradFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        public void WriteBlipFill(TextWriter writer, WriteContext context) {
            if (Kind == FillKind.BlipFill) {
                writer.Write("\n");
                if (BlipFill != null) {
                    BlipFill.WriteElementCore(writer, "blipFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        public void WritePatternFill(TextWriter writer, WriteContext context) {
            if (Kind == FillKind.PatternFill) {
                writer.Write("\n");
                if (PatternFill != null) {
                    PatternFill.Write(writer, "pattFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        public void WriteGroupFill(TextWriter writer, WriteContext context) {
            if (Kind == FillKind.GroupFill) {
                writer.Write("\n");
                if (GroupFill != null) {
                    GroupFill.Write(writer, "grpFill", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }

        /// <summary>
        /// Each stored child is copied through its own copy method and null children stay null.
        /// Kind is copied as well, because without it the copy would write no fill at all.
        /// </summary>
        public  FillEffect CloneFill() {
            FillEffect copy = new FillEffect();
            copy.NoFill = NoFill == null ? null : NoFill.Copy();
            copy.SolidFill = SolidFill == null ? null : SolidFill.DeepCopy();
            copy.GradientFill = GradientFill == null ? null : GradientFill.DeepCopy();
            copy.BlipFill = BlipFill == null ? null : BlipFill.Clone();
            copy.PatternFill = PatternFill == null ? null : PatternFill.Clone();
            copy.GroupFill = GroupFill == null ? null : GroupFill.Create();
            copy.Kind = Kind;
            return copy;
        }

        /// <summary>
        /// Both copy routes, through ICopyable and through ElementBase, return the same CloneFill
        /// result.
        /// </summary>
        ICopyable ICopyable.Copy() {
            return CloneFill();
        }

        public override ElementBase CloneElement() {
            return CloneFill();
        }
    }
}
