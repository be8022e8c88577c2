/*
 * Carries a relationship id in the officeDocument relationships namespace for a PresentationML
 * element. The reader constructor takes the id attribute in that namespace, sets embedSpecified
 * when it is non-empty, and hands the remaining nodes to ProcessElement. WriteAttributes writes
 * the value back as r:id, and no child content is written.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main {
    internal partial class RelationshipIdAttribute : ElementBase {
        public RelationshipIdAttribute() {
        }
        
        // This function is used to initial the object using XmlReader that already has the element data
        public RelationshipIdAttribute (System.Xml.XmlReader reader) : base(reader)
        {
            // The lookup is by namespace URI, not prefix, so any prefix bound to the relationships
            // namespace in the input is accepted; an absent or empty value leaves id and
            // embedSpecified as they were.
            string attributevalue = reader.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            if (attributevalue != null)
                if (attributevalue.Length > 0)
                {
                    {
                        this.id = System.Convert.ToString(attributevalue, System.Globalization.CultureInfo.InvariantCulture);
                        embedSpecified = true;
                    }
                }

            // Same read loop as the other element types: a claimed element is skipped, and the
            // flag stops the next Read from passing over the node Skip landed on.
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
            // r:id is written regardless of embedSpecified, so an id that was never set still
            // produces the attribute, holding whatever WriteValue emits for it.
            writer.Write(" r:id=\"");
            WriteValue(writer, this.id);
            writer.Write("\"");
        }

        public override void WriteChildren ( System.IO.TextWriter writer, WriteContext context ) { 
        }

        /// <summary>
        /// Clones an instance of this object.
        /// </summary>
        /// <returns>A complete copy of the current instance of this type.</returns>
        public RelationshipIdAttribute CopyRelationshipId () {
            // The copy takes both id and embedSpecified, so its written output matches the source.
            RelationshipIdAttribute clone = new RelationshipIdAttribute();
            clone.id = this.id;
            clone.embedSpecified = this.embedSpecified;
            return clone;
        }

        public override ElementBase CloneElement () {
            return CopyRelationshipId ();
        }
    }
}//End of namespace
