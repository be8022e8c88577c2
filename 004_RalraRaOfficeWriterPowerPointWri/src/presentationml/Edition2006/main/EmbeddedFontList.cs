/*
 * Reads the embedded font entries of a presentationml element into FontStyles objects and writes
 * them back as embeddedFont children. Parsing scans the element's nodes, lets the base
 * ProcessElement claim and skip elements first, then turns each remaining embeddedFont element
 * into a FontStyles built from its own subtree reader. Output goes through WriteElementCore under
 * the presentationml namespace. There are no attributes to write, and WriteChildren writes the
 * fonts in the order they were read.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    internal class EmbeddedFontList : ElementBase
    {
        private const string PresentationNamespace = "http://schemas.openxmlformats.org/presentationml/2006/main";

        /// <summary>
        /// Created lazily on the first embeddedFont, so it remains null when the source has none
        /// and WriteEmbeddedFonts then returns at once.
        /// </summary>
        internal List<FontStyles> embeddedFonts;

        public EmbeddedFontList()
        {
        }

        public EmbeddedFontList(XmlReader reader) : base(reader)
        {
            // True right after reader.Skip, which already leaves the reader on the following node;
            // reading again would lose that node.
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                // Anything ProcessElement accepts is skipped with its whole subtree rather than
                // parsed here.
                skipped = ProcessElement(reader);
                if (skipped)
                {
                    reader.Skip();
                    continue;
                }
                // Other unclaimed child elements are passed over without being stored.
                if (reader.LocalName == "embeddedFont")
                {
                    if (embeddedFonts == null)
                    {
                        embeddedFonts = new List<FontStyles>();
                    }
                    // The subtree reader keeps FontStyles from reading past this embeddedFont;
                    // Read puts it on the start tag first.
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    FontStyles font = new FontStyles(subtree);
                    embeddedFonts.Add(font);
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
            // Resets to an empty list instead of null.
            embeddedFonts = new List<FontStyles>();
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            WriteElementCore(writer, name, PresentationNamespace, context, declareNamespaces);
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {
            WriteElementCore(writer, name, PresentationNamespace, context);
        }

        public override void WriteAttributes(TextWriter writer)
        {
        }

        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
            WriteEmbeddedFonts(writer, context);
        }

        public void WriteEmbeddedFonts(TextWriter writer, WriteContext context)
        {
            if (embeddedFonts == null)
            {
                return;
            }
            foreach (FontStyles font in embeddedFonts)
            {
                // Every entry gets a leading newline, including null ones, which write nothing
                // further.
                writer.Write("\n");
                if (font != null)
                {
                    font.Write(writer, "embeddedFont", PresentationNamespace, context);
                }
            }
        }

        /// <summary>
        /// Builds a new instance and appends each font's CreateCopy result in the same order.
        /// </summary>
        public EmbeddedFontList CopyEmbeddedFonts()
        {
            EmbeddedFontList copy = new EmbeddedFontList();
            foreach (FontStyles font in embeddedFonts)
            {
                copy.embeddedFonts.Add((FontStyles)font.CreateCopy());
            }
            return copy;
        }

        public override ElementBase CloneElement()
        {
            return CopyEmbeddedFonts();
        }
    }
}
