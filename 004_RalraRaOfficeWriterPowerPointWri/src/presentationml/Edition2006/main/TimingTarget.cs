/*
 * Represents a timing target holding one of four alternatives, sldTgt, spTgt, sndTgt or inkTgt,
 * each parsed into its own field. The reader constructor stores every alternative it finds and
 * sets targetKind to the one read last, and targetKind alone then decides the output:
 * WriteChildren calls all four writers, each of which writes only when targetKind names its
 * alternative. CloneTarget carries every non-null field and targetKind to the new instance, so the
 * clone writes the same single child.
 */
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal  partial class TimingTarget : ElementBase
	{
        public TimingTarget() { }

        public TimingTarget(System.Xml.XmlReader reader) : base(reader)
        {
            // The loop reads until EOF, reading again only when the last element was not skipped,
            // ignores non-element nodes, and gives the base class first claim through
            // ProcessElement.
            XmlReader current = reader;
            bool skipped = false;
            ElementBase baseElement = this;
            while (!current.EOF)
            {
                if (!skipped)
                {
                    current.Read();
                }
                skipped = false;
                if (current.NodeType != XmlNodeType.Element) continue;
                skipped = baseElement.ProcessElement(current);
                if (skipped)
                {
                    current.Skip();
                    continue;
                }
                // Each branch hands that child's parser a subtree reader positioned on the child's
                // start tag, then records which alternative was seen.
                if (current.LocalName == "sldTgt")
                {
                    XmlReader sldTgtReader = current.ReadSubtree();
                    sldTgtReader.Read();
                    slideTarget = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SkippedElement(sldTgtReader);
                    // With several alternatives in the input, every field is filled but targetKind
                    // names the last one read; sldTgt then spTgt leaves Shape, so only spTgt is
                    // written back.
                    targetKind = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimingTarget.TargetKind.Slide;
                    continue;
                }
                else if (current.LocalName == "spTgt")
                {
                    XmlReader spTgtReader = current.ReadSubtree();
                    spTgtReader.Read();
                    shapeTarget = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ShapeBuild(spTgtReader);
                    targetKind = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimingTarget.TargetKind.Shape;
                    continue;
                }
                else if (current.LocalName == "sndTgt")
                {
                    XmlReader sndTgtReader = current.ReadSubtree();
                    sndTgtReader.Read();
                    // The sound target is parsed with the drawingml EmbedReference type but
                    // written back under the presentationml namespace as sndTgt.
                    soundTarget = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmbedReference(sndTgtReader);
                    targetKind = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimingTarget.TargetKind.Sound;
                    continue;
                }
                else if (current.LocalName == "inkTgt")
                {
                    XmlReader inkTgtReader = current.ReadSubtree();
                    inkTgtReader.Read();
                    inkTarget = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.SubShapeElement(inkTgtReader);
                    targetKind = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimingTarget.TargetKind.Ink;
                    continue;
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

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool isRoot)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, isRoot);
        }

        public override void WriteElement(TextWriter writer, string localName, WriteContext context)
        {
            this.WriteElementCore(writer, localName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        public override void WriteAttributes(TextWriter writer)
        {
        }

        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
            // All four writers are called, but at most one writes anything because each checks
            // targetKind, so this call order does not change the output.
            this.WriteSlideTarget(writer, context);
            this.WriteSoundTarget(writer, context);
            this.WriteShapeTarget(writer, context);
            this.WriteInkTarget(writer, context);
        }

        public void WriteSlideTarget(TextWriter writer, WriteContext schema)
        {
            if (targetKind == RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimingTarget.TargetKind.Slide)
            {
                // The newline is written only for the selected alternative, so the others leave no
                // blank lines; a selected but null field still yields the newline.
                writer.Write("\n");
                if (slideTarget != null)
                {
                    slideTarget.Write(writer, "sldTgt", "http://schemas.openxmlformats.org/presentationml/2006/main", schema);
                }
            }
        }

        public void WriteSoundTarget(TextWriter writer, WriteContext schema)
        {
            if (targetKind == RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimingTarget.TargetKind.Sound)
            {
                writer.Write("\n");
                if (soundTarget != null)
                {
                    soundTarget.Write(writer, "sndTgt", "http://schemas.openxmlformats.org/presentationml/2006/main", schema);
                }
            }
        }

        public void WriteShapeTarget(TextWriter writer, WriteContext schema)
        {
            if (targetKind == RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimingTarget.TargetKind.Shape)
            {
                writer.Write("\n");
                if (shapeTarget != null)
                {
                    shapeTarget.Write(writer, "spTgt", "http://schemas.openxmlformats.org/presentationml/2006/main", schema);
                }
            }
        }

        public void WriteInkTarget(TextWriter writer, WriteContext schema)
        {
            if (targetKind == RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimingTarget.TargetKind.Ink)
            {
                writer.Write("\n");
                if (inkTarget != null)
                {
                    inkTarget.Write(writer, "inkTgt", "http://schemas.openxmlformats.org/presentationml/2006/main", schema);
                }
            }
        }

        public TimingTarget CloneTarget()
        {
            TimingTarget clone_ = new TimingTarget();
            // Each non-null field is rebuilt through that type's own method; a null field stays
            // null.
            clone_.slideTarget = ((slideTarget != null) ? slideTarget.CreateEmpty() : null);
            clone_.soundTarget = ((soundTarget != null) ? soundTarget.CloneEmbedReference() : null);
            clone_.shapeTarget = ((shapeTarget != null) ? shapeTarget.CloneTyped() : null);
            clone_.inkTarget = ((inkTarget != null) ? inkTarget.CloneTyped() : null);
            // targetKind has to be copied because the writers ignore every field whose alternative
            // it does not name.
            clone_.targetKind = targetKind;
            return clone_;
        }

        public override ElementBase CloneElement()
        {
            return CloneTarget();
        }
	}
}
