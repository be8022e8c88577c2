/*
 * Reads and writes a target element that holds one of four alternatives: slide, sound, shape or
 * ink target. The reading constructor stores whichever child it meets and records its kind in
 * __targetChoice. On writing, WriteChildren calls all four writers, but each one emits only when
 * __targetChoice names its kind, so at most one child appears in the output. DeepCopy carries all
 * four fields and the choice across.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    using RuntimeRest = RalraRa.OfficeWriter.PowerPointWriter.Parser;


    internal partial class TargetElement : ElementBase
    {

        public TargetElement()
        {
        }

        public TargetElement(global::System.Xml.XmlReader r) : 
                base(r)
        {
            // Same skip-aware read loop as the sibling elements: after Skip the reader already
            // rests on the next node, so Read is not called again.
            bool _skipped = false;

            while ((!r.EOF))
            {
                if ((!_skipped))
                {
                    r.Read();
                }
                _skipped = false;
                if ((r.NodeType != global::System.Xml.XmlNodeType.Element))
                {
                    continue;
                }
                _skipped = ProcessElement(r);
                if (_skipped)
                {
                    r.Skip();
                    continue;
                }

                // Each branch both stores its child and overwrites __targetChoice. If the input
                // holds more than one alternative, for example sldTgt then spTgt, the choice ends
                // as ShapeTarget and only spTgt is written, though sldTgt stays stored.
                if ((r.LocalName == "sldTgt"))
                {
                    // The subtree reader confines each alternative's constructor to that element's
                    // content; its first Read positions it on the element itself.
                    global::System.Xml.XmlReader sldTgtReader = r.ReadSubtree();
                    sldTgtReader.Read();
                    this.sldTgt = new UnknownElement(sldTgtReader);
                    this.__targetChoice = TargetKind.SlideTarget;
                }
                else if ((r.LocalName == "sndTgt"))
                {
                    global::System.Xml.XmlReader sndTgtReader = r.ReadSubtree();
                    sndTgtReader.Read();
                    this.sndTgt = new global::RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmbeddedReference(sndTgtReader);
                    this.__targetChoice = TargetKind.SoundTarget;
                }
                else if ((r.LocalName == "spTgt"))
                {
                    global::System.Xml.XmlReader spTgtReader = r.ReadSubtree();
                    spTgtReader.Read();
                    this.spTgt = new ShapeTarget(spTgtReader);
                    this.__targetChoice = TargetKind.ShapeTarget;
                }
                else if ((r.LocalName == "inkTgt"))
                {
                    global::System.Xml.XmlReader inkTgtReader = r.ReadSubtree();
                    inkTgtReader.Read();
                    this.inkTgt = new SubShape(inkTgtReader);
                    this.__targetChoice = TargetKind.InkTarget;
                }
            }
        }

        protected override void ResetState()
        {
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

#region Serialization
        public override void WriteElement(global::System.IO.TextWriter w, string tag, RuntimeRest.WriteContext parentNSDeclarations, bool declareNamespaces)
 {
            this.WriteElementCore(w, tag, "http://schemas.openxmlformats.org/presentationml/2006/main", parentNSDeclarations, declareNamespaces);
        }

        public override void WriteElement(global::System.IO.TextWriter w, string tag, RuntimeRest.WriteContext parentNSDeclarations)
 {
            this.WriteElementCore(w, tag, "http://schemas.openxmlformats.org/presentationml/2006/main", parentNSDeclarations);
        }

        public override void WriteAttributes(global::System.IO.TextWriter w)
 {
        }

        public override void WriteChildren(global::System.IO.TextWriter w, RuntimeRest.WriteContext parentNSDeclarations)
 {
            // Each writer checks __targetChoice itself, so at most one of these four calls
            // produces output, and none does when the choice matches no kind.
            this.WriteSlideTarget(w, parentNSDeclarations);
            this.WriteSoundTarget(w, parentNSDeclarations);
            this.WriteShapeTarget(w, parentNSDeclarations);
            this.WriteInkTarget(w, parentNSDeclarations);
        }

        public void WriteSlideTarget(global::System.IO.TextWriter w, RuntimeRest.WriteContext parentNSDeclarations)
 {
            if ((this.__targetChoice == TargetKind.SlideTarget))
            {
                // The newline is written only for the chosen kind, so unselected alternatives add
                // nothing. A selected but null child still leaves a blank line.
                w.Write("\n");
                if ((this.sldTgt != null))
                {
                    this.sldTgt.Write(w, "sldTgt", "http://schemas.openxmlformats.org/presentationml/2006/main", parentNSDeclarations);
                }
            }
        }

        public void WriteSoundTarget(global::System.IO.TextWriter w, RuntimeRest.WriteContext parentNSDeclarations)
 {
            if ((this.__targetChoice == TargetKind.SoundTarget))
            {
                w.Write("\n");
                if ((this.sndTgt != null))
                {
                    this.sndTgt.Write(w, "sndTgt", "http://schemas.openxmlformats.org/presentationml/2006/main", parentNSDeclarations);
                }
            }
        }

        public void WriteShapeTarget(global::System.IO.TextWriter w, RuntimeRest.WriteContext parentNSDeclarations)
 {
            if ((this.__targetChoice == TargetKind.ShapeTarget))
            {
                w.Write("\n");
                if ((this.spTgt != null))
                {
                    this.spTgt.Write(w, "spTgt", "http://schemas.openxmlformats.org/presentationml/2006/main", parentNSDeclarations);
                }
            }
        }

        public void WriteInkTarget(global::System.IO.TextWriter w, RuntimeRest.WriteContext parentNSDeclarations)
 {
            if ((this.__targetChoice == TargetKind.InkTarget))
            {
                w.Write("\n");
                if ((this.inkTgt != null))
                {
                    this.inkTgt.Write(w, "inkTgt", "http://schemas.openxmlformats.org/presentationml/2006/main", parentNSDeclarations);
                }
            }
        }

#endregion

        #region CloneNodes
        public override ElementBase CloneElement()
        {
            return this.DeepCopy();
        }

        public TargetElement DeepCopy()
        {
            TargetElement result = new TargetElement();

            // Each alternative is copied through its own copy method, and null ones stay null.
            // Copying every field, not only the chosen one, keeps the copy's stored state the same
            // as the original's.
            result.sldTgt = ((this.sldTgt == null) ? null : this.sldTgt.CopyElement());
            result.sndTgt = ((this.sndTgt == null) ? null : this.sndTgt.CreateCopy());
            result.spTgt = ((this.spTgt == null) ? null : this.spTgt.Duplicate());
            result.inkTgt = ((this.inkTgt == null) ? null : this.inkTgt.Duplicate());
            // Copying the choice is what makes the copy write the same child as the original.
            result.__targetChoice = this.__targetChoice;

            return result;
        }
        #endregion
    }
}
