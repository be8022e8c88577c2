/*
 * Parses a presentationml list of custom shows from an XmlReader into CustomShow objects and
 * writes them back as custShow children. The reader constructor walks the element's content and
 * offers each element to the base ProcessElement first. It builds a CustomShow from a subtree for
 * each custShow element the base class does not claim. WriteElement delegates to WriteElementCore
 * with the presentationml namespace, and WriteChildren emits the stored shows in list order.
 * CloneElement returns a new list holding a CreateCopy of each show.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    internal class CustomShowList : ElementBase
    {
        private const string PresentationNamespace = "http://schemas.openxmlformats.org/presentationml/2006/main";

        /// <summary>
        /// Stays null until the first custShow is read, so a source with no custShow children
        /// leaves nothing for WriteCustomShows to write.
        /// </summary>
        internal List<CustomShow> customShows;

        public CustomShowList()
        {
        }

        public CustomShowList(XmlReader reader) : base(reader)
        {
            // Records that reader.Skip has already moved past an element, so the next pass
            // examines the node Skip landed on instead of calling Read and passing over it.
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                // Text, whitespace and end tags are ignored; only start tags are examined.
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                // Elements the base class claims through ProcessElement are skipped whole, so
                // their content is never taken as custShow entries.
                skipped = ProcessElement(reader);
                if (skipped)
                {
                    reader.Skip();
                    continue;
                }
                if (reader.LocalName == "custShow")
                {
                    if (customShows == null)
                    {
                        customShows = new List<CustomShow>();
                    }
                    // ReadSubtree limits the CustomShow constructor to this one element, and Read
                    // moves that reader onto the custShow start tag, where its attributes can be
                    // read.
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    CustomShow show = new CustomShow(subtree);
                    customShows.Add(show);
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
            // Leaves an empty list rather than null.
            customShows = new List<CustomShow>();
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
            WriteCustomShows(writer, context);
        }

        public void WriteCustomShows(TextWriter writer, WriteContext context)
        {
            if (customShows == null)
            {
                return;
            }
            foreach (CustomShow show in customShows)
            {
                // A newline precedes every entry, null or not, so two stored shows produce two
                // newlines; a null entry writes nothing else.
                writer.Write("\n");
                if (show != null)
                {
                    show.Write(writer, "custShow", PresentationNamespace, context);
                }
            }
        }

        /// <summary>
        /// Fills a new instance by adding the CreateCopy result of each show, keeping the original
        /// order.
        /// </summary>
        public CustomShowList CopyCustomShows()
        {
            CustomShowList copy = new CustomShowList();
            foreach (CustomShow show in customShows)
            {
                copy.customShows.Add((CustomShow)show.CreateCopy());
            }
            return copy;
        }

        public override ElementBase CloneElement()
        {
            return CopyCustomShows();
        }
    }
}
