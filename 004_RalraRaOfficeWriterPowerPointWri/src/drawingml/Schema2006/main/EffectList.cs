/*
 * Reads a DrawingML effect list from an XmlReader into up to eight optional effect objects, one
 * field each, and writes them back as child elements in a fixed order. The constructor walks the
 * reader's elements and matches them by local name. Each matched child is built from its own
 * subtree reader made by OpenChild. WriteChildren calls one writer per effect, and each writer
 * skips a null field. CopyEffectList builds a new list from each child's own copy method, and both
 * copy entry points go through it.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    using System.IO;
    using System.Xml;
    using GlowEffect2 = RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorChoice7;

    internal partial class EffectList : ElementBase, IEffectListCopyable, IElementWriter
    {
        /// <summary>
        /// Passed to WriteElementCore and to every child Write call, so the list and all its
        /// effects are written with the same namespace URI.
        /// </summary>
        private const string DrawingMlNamespace = "http://schemas.openxmlformats.org/drawingml/2006/main";

        /// <summary>
        /// Null means the effect was absent and is not written. While parsing, a later element with
        /// the same local name replaces the one stored earlier.
        /// </summary>
        private BlurEffect blur;
        private BlendFillChoice fillOverlay;
        private GlowEffect2 glow;
        private ShadowEffect innerShdw;
        private OuterShadowEffect outerShdw;
        private PresetShadowEffect prstShdw;
        private OuterShadowEffect2 reflection;
        private GlowEffect softEdge;

        public EffectList()
        {
        }

        public EffectList(XmlReader reader) : base(reader)
        {
            // Set after reader.Skip(), which already leaves the reader on the next node; calling
            // Read again at the top of the loop would pass over that node.
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                // Text, whitespace and end-tag nodes carry nothing for this element and are passed
                // over.
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                // The base class decides first: if it claims the element, the whole element is
                // skipped and never reaches the name switch.
                skipped = this.ProcessElement(reader);
                if (skipped)
                {
                    reader.Skip();
                    continue;
                }
                // A name that matches no case leaves every field as it was, and the loop reads on.
                switch (reader.LocalName)
                {
                    case "blur":
                        this.blur = new BlurEffect(OpenChild(reader));
                        break;
                    case "fillOverlay":
                        this.fillOverlay = new BlendFillChoice(OpenChild(reader));
                        break;
                    case "glow":
                        this.glow = new GlowEffect2(OpenChild(reader));
                        break;
                    case "innerShdw":
                        this.innerShdw = new ShadowEffect(OpenChild(reader));
                        break;
                    case "outerShdw":
                        this.outerShdw = new OuterShadowEffect(OpenChild(reader));
                        break;
                    case "prstShdw":
                        this.prstShdw = new PresetShadowEffect(OpenChild(reader));
                        break;
                    case "reflection":
                        this.reflection = new OuterShadowEffect2(OpenChild(reader));
                        break;
                    case "softEdge":
                        this.softEdge = new GlowEffect(OpenChild(reader));
                        break;
                }
            }
        }

        /// <summary>
        /// ReadSubtree gives a reader limited to the current element and its descendants, so the
        /// child constructor's own EOF loop stops at the end of that element.
        /// </summary>
        private static XmlReader OpenChild(XmlReader reader)
        {
            XmlReader subtree = reader.ReadSubtree();
            // A fresh subtree reader starts before its first node; this Read moves it onto the
            // element itself, so the child can read its attributes at once.
            subtree.Read();
            return subtree;
        }

        /// <summary>
        /// The three state hooks do nothing here; the effects have no default values, and a null
        /// field alone marks an absent one.
        /// </summary>
        protected override void ResetState()
        {
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        public BlurEffect BlurEffect
        {
            get { return this.blur; }
            set { this.blur = value; }
        }

        public BlendFillChoice FillOverlayEffect
        {
            get { return this.fillOverlay; }
            set { this.fillOverlay = value; }
        }

        public GlowEffect2 GlowEffect
        {
            get { return this.glow; }
            set { this.glow = value; }
        }

        public ShadowEffect InnerShadowEffect
        {
            get { return this.innerShdw; }
            set { this.innerShdw = value; }
        }

        public OuterShadowEffect OuterShadowEffect
        {
            get { return this.outerShdw; }
            set { this.outerShdw = value; }
        }

        public PresetShadowEffect PresetShadowEffect
        {
            get { return this.prstShdw; }
            set { this.prstShdw = value; }
        }

        public OuterShadowEffect2 ReflectionEffect
        {
            get { return this.reflection; }
            set { this.reflection = value; }
        }

        public GlowEffect SoftEdgeEffect
        {
            get { return this.softEdge; }
            set { this.softEdge = value; }
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context, bool declareNamespace)
        {
            this.WriteElementCore(writer, elementName, DrawingMlNamespace, context, declareNamespace);
        }

        /// <summary>
        /// The cast sends the interface call to the public override above, so both entry points
        /// share one implementation; the same pattern is used for the other interface members
        /// below.
        /// </summary>
        void IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context, bool declareNamespace)
        {
            ((ElementBase)this).WriteElement(writer, elementName, context, declareNamespace);
        }

        public override void WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            this.WriteElementCore(writer, elementName, DrawingMlNamespace, context);
        }

        void IElementWriter.WriteElement(TextWriter writer, string elementName, WriteContext context)
        {
            ((ElementBase)this).WriteElement(writer, elementName, context);
        }

        /// <summary>
        /// An effect list writes no attributes of its own; all of its content is in its child
        /// elements.
        /// </summary>
        public override void WriteAttributes(TextWriter writer)
        {
        }

        void IElementWriter.WriteAttributes(TextWriter writer)
        {
            ((ElementBase)this).WriteAttributes(writer);
        }

        /// <summary>
        /// The calls fix the output order from blur through softEdge, whatever order the elements
        /// had when they were read.
        /// </summary>
        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
            this.WriteBlurEffect(writer, context);
            this.WriteFillOverlayEffect(writer, context);
            this.WriteGlowEffect(writer, context);
            this.WriteInnerShadowEffect(writer, context);
            this.WriteOuterShadowEffect(writer, context);
            this.WritePresetShadowEffect(writer, context);
            this.WriteReflectionEffect(writer, context);
            this.WriteSoftEdgeEffect(writer, context);
        }

        void IElementWriter.WriteChildren(TextWriter writer, WriteContext context)
        {
            ((ElementBase)this).WriteChildren(writer, context);
        }

        public void WriteBlurEffect(TextWriter writer, WriteContext context)
        {
            // The newline is written even when the effect is null, so WriteChildren always emits
            // eight newlines and only the non-null effects produce elements; the other seven
            // writers below follow the same pattern.
            writer.Write("\n");
            if (this.blur != null)
            {
                this.blur.Write(writer, "blur", DrawingMlNamespace, context);
            }
        }

        public void WriteFillOverlayEffect(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (this.fillOverlay != null)
            {
                this.fillOverlay.Write(writer, "fillOverlay", DrawingMlNamespace, context);
            }
        }

        public void WriteGlowEffect(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (this.glow != null)
            {
                this.glow.Write(writer, "glow", DrawingMlNamespace, context);
            }
        }

        public void WriteInnerShadowEffect(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (this.innerShdw != null)
            {
                this.innerShdw.Write(writer, "innerShdw", DrawingMlNamespace, context);
            }
        }

        public void WriteOuterShadowEffect(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (this.outerShdw != null)
            {
                this.outerShdw.Write(writer, "outerShdw", DrawingMlNamespace, context);
            }
        }

        public void WritePresetShadowEffect(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (this.prstShdw != null)
            {
                this.prstShdw.Write(writer, "prstShdw", DrawingMlNamespace, context);
            }
        }

        public void WriteReflectionEffect(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (this.reflection != null)
            {
                this.reflection.Write(writer, "reflection", DrawingMlNamespace, context);
            }
        }

        public void WriteSoftEdgeEffect(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (this.softEdge != null)
            {
                this.softEdge.Write(writer, "softEdge", DrawingMlNamespace, context);
            }
        }

        /// <summary>
        /// Null fields stay null in the copy. Each non-null effect is copied with the method its
        /// own type provides, so how deep each copy goes depends on that type.
        /// </summary>
        public EffectList CopyEffectList()
        {
            EffectList copy = new EffectList();
            copy.blur = this.blur == null ? null : this.blur.Copy();
            copy.fillOverlay = this.fillOverlay == null ? null : this.fillOverlay.Duplicate();
            copy.glow = this.glow == null ? null : this.glow.DeepCopy();
            copy.innerShdw = this.innerShdw == null ? null : this.innerShdw.DeepCopy();
            copy.outerShdw = this.outerShdw == null ? null : this.outerShdw.Copy();
            copy.prstShdw = this.prstShdw == null ? null : this.prstShdw.Copy();
            copy.reflection = this.reflection == null ? null : this.reflection.Clone();
            copy.softEdge = this.softEdge == null ? null : this.softEdge.Clone();
            return copy;
        }

        IEffectListCopyable IEffectListCopyable.CopyEffect()
        {
            return this.CopyEffectList();
        }

        /// <summary>
        /// Cloning through ElementBase and copying through IEffectListCopyable both come back to
        /// CopyEffectList.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return this.CopyEffectList();
        }
    }
}
