/*
 * Reads and writes a list of embedded font entries in the PresentationML main namespace. The
 * reader constructor gives each element to ProcessElement first and turns every unclaimed
 * embeddedFont element into a FontFaces object read from its own subtree. WriteChildren writes the
 * entries back in list order as embeddedFont children, and CopyEmbeddedFonts builds a new list
 * from each entry's Clone result.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main {
    internal partial class EmbeddedFontList : ElementBase {

        public EmbeddedFontList() {
        }
        
        // This function is used to initial the object using XmlReader that already has the element data
        public EmbeddedFontList (System.Xml.XmlReader reader) : base(reader)
        {
            // True only right after Skip has already moved the reader, so the loop does not call
            // Read twice and lose a node.
            bool parsedElement = false;
            while (!reader.EOF)
            {
                if (!parsedElement)
                    reader.Read();
                parsedElement = false;
                if (reader.NodeType != XmlNodeType.Element)
                    continue;

                // A claimed element is skipped together with its children and is not checked
                // against embeddedFont.
                parsedElement = ProcessElement(reader);
                if (parsedElement) {
                    reader.Skip();
                    continue;
                }

                if (reader.LocalName == "embeddedFont")
                {
                    // The list exists only once an embeddedFont element has been seen; without one
                    // it keeps its earlier value.
                    if (embeddedFont == null)
                        embeddedFont = new System.Collections.Generic.List<FontFaces>();
                    // FontFaces reads only this element's subtree, starting on the element itself
                    // after the first Read; the outer loop then continues with its own Read.
                    System.Xml.XmlReader subReader = reader.ReadSubtree();
                    subReader.Read(); //move to first element
                    FontFaces obj = new FontFaces(subReader);
                    embeddedFont.Add(obj);
                }
            }
        }

        protected override void ResetState () {

        }
        protected override void InitializeState () {
			
        }
        
        protected override void ClearState () {
            
            // Clearing replaces the list with an empty one, so a cleared list writes no children
            // instead of skipping the null check.
            embeddedFont = new System.Collections.Generic.List<FontFaces>();
        }

        public override void WriteElement (System.IO.TextWriter writer, string tagName, WriteContext context, bool declareNamespaces ) {
            WriteElementCore(writer, tagName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces );
        }

        public override void WriteElement (System.IO.TextWriter writer, string tagName, WriteContext context ) {
            WriteElementCore(writer, tagName, "http://schemas.openxmlformats.org/presentationml/2006/main", context );        
        }
        
        //this method will write applicable attributes for the class' XML element from the partial class properties
        public override void WriteAttributes ( System.IO.TextWriter writer ) {}

        public override void WriteChildren ( System.IO.TextWriter writer, WriteContext context ) {
            WriteEmbeddedFonts( writer, context ); //write the XML of the CLR Collections(0:Unbounded) on the declared type
        }

        #region Element Serializers

        public void WriteEmbeddedFonts(System.IO.TextWriter writer, WriteContext context) {
            if (embeddedFont != null) {
                foreach (FontFaces embeddedFont_item in embeddedFont)
                {
                    // The newline is written for every entry, null or not, so null entries show up
                    // only as blank lines.
                    writer.Write("\n");
                    if (embeddedFont_item != null) {
                        embeddedFont_item.Write(writer, "embeddedFont", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Clones an instance of this object.
        /// </summary>
        /// <returns>A complete copy of the current instance of this type.</returns>
        public EmbeddedFontList CopyEmbeddedFonts () {
            // Entries are cloned one by one in order, so the copy's list holds the Clone results
            // and not the original FontFaces objects.
            EmbeddedFontList clone = new EmbeddedFontList();
            foreach(FontFaces embeddedFont_listItem in this.embeddedFont)
            {
                clone.embeddedFont.Add( ( FontFaces )( embeddedFont_listItem.Clone() ) );
            }
            
            return clone;
        }

        /// <summary>
        /// The base cloning hook returns CopyEmbeddedFonts, typed as an EmbeddedFontList.
        /// </summary>
        public override ElementBase CloneElement () {
            return CopyEmbeddedFonts ();
        }
    }//End of CT_EmbeddedFontList
}//End of namespace
