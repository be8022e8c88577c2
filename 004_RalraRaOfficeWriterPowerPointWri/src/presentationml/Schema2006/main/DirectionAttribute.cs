/*
 * Holds the dir attribute of a PresentationML element, read from an XmlReader and written back as
 * an attribute with no child content. The constructor takes the value from the unprefixed dir
 * attribute and sets AnimationOrderSpecified, then passes the rest of the element to
 * ProcessElement. WriteAttributes uses that flag and the "l" default set by ResetState to decide
 * whether dir is written.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main {
    internal partial class DirectionAttribute : ElementBase {
        public DirectionAttribute() {
        }
        
        // This function is used to initial the object using XmlReader that already has the element data
        public DirectionAttribute (System.Xml.XmlReader reader) : base(reader)
        {
            // A missing or empty dir attribute leaves both dir and AnimationOrderSpecified
            // unchanged.
            string attributevalue = reader.GetAttribute("dir", "");
            if (attributevalue != null)
                if (attributevalue.Length > 0)
                {
                    {
                        this.dir = System.Convert.ToString(attributevalue, System.Globalization.CultureInfo.InvariantCulture);
                        AnimationOrderSpecified = true;
                    }
                }

            // The remaining nodes are only offered to ProcessElement; anything it does not claim
            // is read past and discarded, since this type keeps no child elements of its own.
            bool parsedElement = false;
            while (!reader.EOF)
            {
                if (!parsedElement)
                    reader.Read();
                parsedElement = false;
                if (reader.NodeType == XmlNodeType.Element)
                {
                    parsedElement = ProcessElement(reader);
                    if (parsedElement)
                        reader.Skip();
                }
            }
        }

        protected override void ResetState () {
            // Convert.ToString on a string returns the same text, so the default is simply "l".
            dir = System.Convert.ToString("l", System.Globalization.CultureInfo.InvariantCulture);
        }
        protected override void InitializeState () {

        }
        
        protected override void ClearState () {

        }

        public override void WriteElement (System.IO.TextWriter writer, string tagName, WriteContext context, bool declareNamespaces ) {
            WriteElementCore(writer, tagName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces );
        }

        public override void WriteElement (System.IO.TextWriter writer, string tagName, WriteContext context ) {
            WriteElementCore(writer, tagName, "http://schemas.openxmlformats.org/presentationml/2006/main", context );        
        }
        
        //this method will write applicable attributes for the class' XML element from the partial class properties
        public override void WriteAttributes ( System.IO.TextWriter writer ) {
            // dir is written when it differs from "l" or was read from input; for example, a
            // parsed dir="l" is still written because the flag is set, while an unparsed "l" is
            // left out.
            if (this.dir != System.Convert.ToString("l", System.Globalization.CultureInfo.InvariantCulture) || AnimationOrderSpecified)
            {
                writer.Write(" dir=\"");
                WriteValue(writer, this.dir);
                writer.Write("\"");
            }
        }

        public override void WriteChildren ( System.IO.TextWriter writer, WriteContext context ) { 
        }

        /// <summary>
        /// Clones an instance of this object.
        /// </summary>
        /// <returns>A complete copy of the current instance of this type.</returns>
        public DirectionAttribute CopyDirection () {
            // The copy takes the same dir string and flag, so it writes the same attribute as the
            // source.
            DirectionAttribute clone = new DirectionAttribute();
            clone.dir = this.dir;
            clone.AnimationOrderSpecified = this.AnimationOrderSpecified;
            return clone;
        }

        public override ElementBase CloneElement () {
            return CopyDirection ();
        }
    }
}//End of namespace
