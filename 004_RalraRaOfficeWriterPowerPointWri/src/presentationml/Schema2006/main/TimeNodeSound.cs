/*
 * Parses and writes a presentationml element with an optional on/off loop attribute and an
 * optional snd child of the drawingml EmbeddedReference type. The constructor converts loop
 * through OnOffConverter, then scans the following element nodes, letting the base class claim
 * them first and building the EmbeddedReference from an snd element through a subtree reader.
 * Output goes through WriteElementCore with the presentationml 2006 main namespace; loop is
 * written only when it is not false or was given, and snd follows in WriteChildElements. DeepCopy
 * copies loop and its flag and takes a CreateCopy of snd.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    using System.IO;
    using System.Xml;

    using RalraRa.OfficeWriter.PowerPointWriter.Parser;

    internal partial class TimeNodeSound : ElementBase
    {
        public TimeNodeSound()
        {
        }

        public TimeNodeSound(XmlReader xrdr)
            : base(xrdr)
        {
            string sLoop = xrdr.GetAttribute("loop", "");
            // An empty loop value counts as absent; any other text goes to OnOffConverter.Parse.
            if (sLoop != null && sLoop.Length > 0)
            {
                this.m_loop = OnOffConverter.Parse(sLoop);
                this.m_loopSpecified = true;
            }

            XmlReader xrdrsndSubtree;
            bool handled = false;
            while (!xrdr.EOF)
            {
                if (!handled)
                {
                    xrdr.Read();
                }

                handled = false;
                if (xrdr.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                handled = base.ProcessElement(xrdr);
                // Skip already leaves the reader on the following node, so handled suppresses the
                // next Read.
                if (handled)
                {
                    xrdr.Skip();
                    continue;
                }

                if (xrdr.LocalName == "snd")
                {
                    // The subtree reader keeps EmbeddedReference inside snd, and Read moves it
                    // onto the snd start tag; a later snd replaces an earlier one.
                    xrdrsndSubtree = xrdr.ReadSubtree();
                    xrdrsndSubtree.Read();
                    this.m_snd = new drawingml.Schema2006.main.EmbeddedReference(xrdrsndSubtree);
                }
            }
        }

        protected override void ResetState()
        {
            // "false" is the default that WriteAttributes compares against.
            this.m_loop = OnOffConverter.Parse("false");
        }

        protected override void InitializeState()
        {
            this.m_snd = new drawingml.Schema2006.main.EmbeddedReference();
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(TextWriter textWriter, string name, WriteContext context, bool needXmlns)
        {
            this.WriteElementCore(textWriter, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, needXmlns);
        }

        public override void WriteElement(TextWriter textWriter, string name, WriteContext context)
        {
            this.WriteElementCore(textWriter, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        public override void WriteAttributes(TextWriter textWriter)
        {
            // loop is written when OnOffConverter finds it unequal to false or when it was present
            // in the source, so an explicit loop="false" is kept while an unspecified false is
            // dropped.
            if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(this.m_loop, OnOffConverter.Parse("false"))) || this.m_loopSpecified)
            {
                textWriter.Write(" loop=\"");
                WriteValue(textWriter, this.m_loop);
                textWriter.Write("\"");
            }
        }

        public override void WriteChildren(TextWriter textWriter, WriteContext context)
        {
            this.WriteChildElements(textWriter, context);
        }

        public void WriteChildElements(TextWriter textWriter, WriteContext xw)
        {
            textWriter.Write("\n");
            if (this.m_snd != null)
            {
                // snd is written with the presentationml namespace URI even though its type comes
                // from the drawingml namespace.
                this.m_snd.Write(textWriter, "snd", "http://schemas.openxmlformats.org/presentationml/2006/main", xw);
            }
        }

        public TimeNodeSound DeepCopy()
        {
            TimeNodeSound timeNodeSound = new TimeNodeSound();
            timeNodeSound.m_loop = this.m_loop;
            timeNodeSound.m_loopSpecified = this.m_loopSpecified;
            drawingml.Schema2006.main.EmbeddedReference embeddedReference;
            if (this.m_snd != null)
            {
                // A null snd stays null in the copy instead of becoming a new empty reference.
                embeddedReference = this.m_snd.CreateCopy();
            }
            else
            {
                embeddedReference = null;
            }

            timeNodeSound.m_snd = embeddedReference;
            return timeNodeSound;
        }

        public override ElementBase CloneElement()
        {
            return DeepCopy();
        }
    }
}
