/*
 * Reads and writes a DrawingML extension list, an element whose ext children become ExtensionEntry
 * objects in the Extensions list. The reader constructor walks the element's subtree. It offers
 * each child element to the base ProcessElement first, and otherwise builds an entry from an ext
 * child through that child's own subtree reader. WriteChildren writes the entries back in list
 * order under the DrawingML main namespace. Clone builds a new list from each entry's Copy result.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    using System.Xml;
    using System.Xml.Schema;
    using System.Collections;
    using System.IO;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    partial class ExtensionList2 : ElementBase
    {
        
        public ExtensionList2()
        {
        }
        
        /// <summary>
        /// The reader is expected on this element's start tag, and because parsed starts false the
        /// first Read steps past it, so only descendants are examined. parsed records whether the
        /// previous step already moved the reader (Skip lands on the following node), which is why
        /// the next iteration then does not Read again.
        /// </summary>
        public ExtensionList2(System.Xml.XmlReader reader) : 
                base(reader)
        {
            bool parsed = false;
            while (!reader.EOF)
            {
                if (!parsed)
                {
                    reader.Read();
                }
                parsed = false;
                if ((reader.NodeType != System.Xml.XmlNodeType.Element))
                {
                    continue;
                }
                // Elements the base class claims are skipped whole. An element that is neither
                // claimed nor named ext is not skipped, so the next Read enters its content and
                // its descendants are checked the same way.
                parsed = this.ProcessElement(reader);
                if (parsed)
                {
                    reader.Skip();
                    continue;
                }
                if ((reader.LocalName == "ext"))
                {
                    // The list is created only if it is still null when an ext is met; entries are
                    // appended in document order, repeats included.
                    if ((this.Extensions == null))
                    {
                        this.Extensions = new System.Collections.Generic.List<global::RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionEntry>();
                    }
                    // The entry is given a reader limited to this ext element, positioned on its
                    // start tag by the Read, so its parsing cannot run into sibling nodes.
                    System.Xml.XmlReader extReader = reader.ReadSubtree();
                    extReader.Read();
                    global::RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionEntry item = new global::RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionEntry(extReader);
                    this.Extensions.Add(item);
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
        
        /// <summary>
        /// The list is replaced with a new empty one rather than cleared, so any reference to the
        /// previous list keeps its entries.
        /// </summary>
        protected override void ClearState()
        {
            this.Extensions = new System.Collections.Generic.List<global::RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionEntry>();
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string element, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(writer, element, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string element, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteElementCore(writer, element, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
        }
        
        public override void WriteChildren(System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteExtensions(writer, context);
        }
        
        /// <summary>
        /// A null Extensions writes nothing. Every entry, even a null one, is preceded by a
        /// newline, and null entries are then skipped; for example, entries [a, null, b] produce
        /// three newlines and two ext elements.
        /// </summary>
        public void WriteExtensions(System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext collection)
        {
            if ((this.Extensions != null))
            {
                global::RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionEntry currentOfficeArtExtension;
                global::System.Collections.Generic.IEnumerator<global::RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionEntry> enumerator160 = this.Extensions.GetEnumerator();
                try
                {
                    for (
                    ; enumerator160.MoveNext(); 
                    )
                    {
                        currentOfficeArtExtension = enumerator160.Current;
                        writer.Write("\n");
                        if ((currentOfficeArtExtension != null))
                        {
                            currentOfficeArtExtension.Write(writer, "ext", "http://schemas.openxmlformats.org/drawingml/2006/main", collection);
                        }
                    }
                }
                finally
                {
                    if ((enumerator160 != null))
                    {
                        enumerator160.Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// Entries keep their order, and each is added as its Copy result rather than by reference.
        /// </summary>
        public ExtensionList2 Clone()
        {
            ExtensionList2 ø = new ExtensionList2();
            global::RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionEntry currentOfficeArtExtension;
            global::System.Collections.Generic.IEnumerator<global::RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionEntry> enumerator161 = this.Extensions.GetEnumerator();
            try
            {
                for (
                ; enumerator161.MoveNext(); 
                )
                {
                    currentOfficeArtExtension = enumerator161.Current;
                    ø.Extensions.Add(((global::RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionEntry)(currentOfficeArtExtension.Copy())));
                }
            }
            finally
            {
                if ((enumerator161 != null))
                {
                    enumerator161.Dispose();
                }
            }
            return ø;
        }
        
        /// <summary>
        /// Gives callers holding an ElementBase a copy built by the typed Clone.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return this.Clone();
        }
    }
}
