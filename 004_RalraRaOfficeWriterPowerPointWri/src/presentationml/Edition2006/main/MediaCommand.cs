/*
 * Holds a media command's timing data: four optional attributes (vol, mute, numSld,
 * showWhenStopped) and the cTn and tgtEl children, read from XML and written back. The reader
 * constructor parses the attributes first, pairing each value with a has-flag that records that
 * the attribute was present, then walks the child elements, giving the base class first claim on
 * each. WriteAttributes combines those flags with the defaults that ResetState assigns, emitting
 * an attribute when it differs from its default or was present in the input. CloneCommand carries
 * every value and flag over and copies both children.
 */
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using System;
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
	internal  partial class MediaCommand : ElementBase
	{
        public MediaCommand() { }

        public MediaCommand(System.Xml.XmlReader reader) : base(reader)
        {
            // Attributes are looked up with an empty namespace URI; a missing or empty attribute
            // leaves its field and its has-flag untouched.
            string vol_b_ = reader.GetAttribute("vol", "");
            if (vol_b_ != null && vol_b_.Length > 0)
            {
                volume = System.Convert.ToString(vol_b_, System.Globalization.CultureInfo.InvariantCulture);
                hasVolume = true;
            }
            vol_b_ = reader.GetAttribute("mute", "");
            if (vol_b_ != null && vol_b_.Length > 0)
            {
                muted = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(vol_b_);
                hasMute = true;
            }
            vol_b_ = reader.GetAttribute("numSld", "");
            if (vol_b_ != null && vol_b_.Length > 0)
            {
                // Convert.ToUInt32 throws for a numSld that is negative, non-numeric or above
                // uint.MaxValue, so such a value aborts the whole constructor.
                slideNumber = System.Convert.ToUInt32(vol_b_, System.Globalization.CultureInfo.InvariantCulture);
                hasSlideNumber = true;
            }
            vol_b_ = reader.GetAttribute("showWhenStopped", "");
            if (vol_b_ != null && vol_b_.Length > 0)
            {
                showWhenStopped = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(vol_b_);
                this.hasShowWhenStopped = true;
            }
            // Same loop as the other elements here: Read only when the previous step did not Skip,
            // ignore non-element nodes, and parse each known child through its own subtree reader.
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
                // A repeated cTn or tgtEl replaces the earlier one, so only the last of each is
                // kept.
                if (current.LocalName == "cTn")
                {
                    XmlReader cTnReader = current.ReadSubtree();
                    cTnReader.Read();
                    commonTiming = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonTimeNode(cTnReader);
                    continue;
                }
                else if (current.LocalName == "tgtEl")
                {
                    XmlReader tgtElReader = current.ReadSubtree();
                    tgtElReader.Read();
                    target = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimingTarget(tgtElReader);
                    continue;
                }
            }
        }

        protected override void ResetState()
        {
            // These defaults are the values WriteAttributes compares against when deciding whether
            // an attribute can be left out.
            volume = System.Convert.ToString("50%", System.Globalization.CultureInfo.InvariantCulture);
            muted = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
            slideNumber = System.Convert.ToUInt32("1", System.Globalization.CultureInfo.InvariantCulture);
            showWhenStopped = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true");
        }

        protected override void InitializeState()
        {
            // Gives both children empty instances, so WriteChildren has an element to write for
            // each.
            commonTiming = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CommonTimeNode();
            target = new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TimingTarget();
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
            // Example: a parsed vol="50%" sets hasVolume, so it is written back even though it
            // equals the default; a volume left at 50% with hasVolume false is omitted.
            if (volume != System.Convert.ToString("50%", System.Globalization.CultureInfo.InvariantCulture) || hasVolume)
            {
                writer.Write(" vol=\"");
                ElementBase.WriteValue(writer, volume);
                writer.Write("\"");
            }
            // mute is written when it is true or when it appeared in the input; false with no flag
            // is dropped.
            if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(muted, BooleanConverter.Parse("false"))) || hasMute)
            {
                writer.Write(" mute=\"");
                ElementBase.WriteValue(writer, muted);
                writer.Write("\"");
            }
            if (slideNumber != System.Convert.ToUInt32("1", System.Globalization.CultureInfo.InvariantCulture) || hasSlideNumber)
            {
                writer.Write(" numSld=\"");
                ElementBase.WriteValue(writer, slideNumber);
                writer.Write("\"");
            }
            // showWhenStopped defaults to true, so only false, or any value that was read from the
            // input, is written.
            if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(showWhenStopped, BooleanConverter.Parse("true"))) || this.hasShowWhenStopped)
            {
                writer.Write(" showWhenStopped=\"");
                ElementBase.WriteValue(writer, showWhenStopped);
                writer.Write("\"");
            }
        }

        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
            // cTn is written before tgtEl, the order the PresentationML schema sequence requires
            // for these two children.
            this.WriteCommonTiming(writer, context);
            this.WriteTarget(writer, context);
        }

        public void WriteCommonTiming(TextWriter writer, WriteContext schema)
        {
            // The newline goes out even when commonTiming is null, leaving an empty line where the
            // child is absent.
            writer.Write("\n");
            if (commonTiming != null)
            {
                commonTiming.Write(writer, "cTn", "http://schemas.openxmlformats.org/presentationml/2006/main", schema);
            }
        }

         public void WriteTarget(TextWriter writer, WriteContext schema)
         {
            writer.Write("\n");
            if (target != null)
            {
                target.Write(writer, "tgtEl", "http://schemas.openxmlformats.org/presentationml/2006/main", schema);
            }
        }

        public MediaCommand CloneCommand()
        {
            // Copying the has-flags along with the values keeps the clone's written attributes
            // identical to this instance's.
            MediaCommand clone_ = new MediaCommand();
            clone_.volume = volume;
            clone_.hasVolume = hasVolume;
            clone_.muted = muted;
            clone_.hasMute = hasMute;
            clone_.slideNumber = slideNumber;
            clone_.hasSlideNumber = hasSlideNumber;
            clone_.showWhenStopped = showWhenStopped;
            clone_.hasShowWhenStopped = this.hasShowWhenStopped;
            // A null child stays null in the clone; otherwise it is copied through its own Copy or
            // CloneTarget method.
            clone_.commonTiming = ((commonTiming != null) ? commonTiming.Copy() : null);
            clone_.target = ((target != null) ? target.CloneTarget() : null);
            return clone_;
        }

        public override ElementBase CloneElement()
        {
            return CloneCommand();
        }
	}
}
