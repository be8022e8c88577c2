/*
 * Reads and writes a list of custom show entries in the PresentationML main namespace. The reader
 * constructor walks the element's descendants, offers each element to ProcessElement first, and
 * collects unclaimed custShow elements as CustomShow objects. WriteChildren later writes them back
 * as custShow children, and cloning builds a new list from each entry's Clone result.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;
using CustomShow = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.CustomShow;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main {
    internal partial class CustomShowList : ElementBase {

        public CustomShowList() {
        }
        
        // This function is used to initial the object using XmlReader that already has the element data
        public CustomShowList (System.Xml.XmlReader reader) : base(reader)
        {
            // parsedElement records whether the previous pass already advanced the reader through
            // Skip, so the next pass must not call Read again and pass over the node Skip landed
            // on.
            bool parsedElement = false;
            while (!reader.EOF)
            {
                if (!parsedElement)
                    reader.Read();
                parsedElement = false;
                if (reader.NodeType != XmlNodeType.Element)
                    continue;

                // Elements claimed by ProcessElement are skipped whole, so they never reach the
                // custShow check below.
                parsedElement = ProcessElement(reader);
                if (parsedElement) {
                    reader.Skip();
                    continue;
                }

                if (reader.LocalName == "custShow")
                {
                    // The list is created on the first custShow element, so input with no such
                    // children leaves custShow as it was before the loop.
                    if (custShow == null)
                        custShow = new System.Collections.Generic.List<CustomShow>();
                    // The subtree reader limits CustomShow to this one element and is moved onto
                    // the element itself before the constructor reads it; parsedElement stays
                    // false, so the outer loop resumes with Read.
                    System.Xml.XmlReader subReader = reader.ReadSubtree();
                    subReader.Read(); //move to first element
                    CustomShow obj = new CustomShow(subReader);
                    custShow.Add(obj);
                }
            }
        }

        protected override void ResetState () {

        }
        protected override void InitializeState () {

        }
        
        protected override void ClearState () {
            
            // ClearState leaves an empty list rather than null, so WriteCustomShows then writes
            // nothing.
            custShow = new System.Collections.Generic.List<CustomShow>();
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
            WriteCustomShows( writer, context ); //write the XML of the CLR Collections(0:Unbounded) on the declared type
        }

        #region Element Serializers

        public void WriteCustomShows(System.IO.TextWriter writer, WriteContext context) {
            if (custShow != null) {
                foreach (CustomShow custShow_item in custShow)
                {
                    // A newline precedes every entry, including null ones, so a null entry leaves
                    // a blank line but no element.
                    writer.Write("\n");
                    if (custShow_item != null) {
                        custShow_item.Write(writer, "custShow", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Clones an instance of this object.
        /// </summary>
        /// <returns>A complete copy of the current instance of this type.</returns>
        public CustomShowList CloneCustomShows () {
            // Each entry is replaced by the result of its own Clone call, in the same order, so
            // the copy holds those results rather than the source's entry objects.
            CustomShowList clone = new CustomShowList();
            foreach(CustomShow custShow_listItem in this.custShow)
            {
                clone.custShow.Add( ( CustomShow )( custShow_listItem.Clone() ) );
            }
            
            return clone;
        }

        /// <summary>
        /// Routes the base cloning hook to CloneCustomShows, so callers holding an ElementBase get
        /// a CustomShowList back.
        /// </summary>
        public override ElementBase CloneElement () {
            return CloneCustomShows ();
        }
    }//End of CT_CustomShowList
}//End of namespace
