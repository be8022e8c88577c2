/*
 * Reads and writes an element that refers to a slide master only through a relationship id in
 * r:id. The constructor stores the id and whether it was present, and the writer emits it back
 * under the presentationml main namespace. CreateCopy clones both fields, and CloneElement returns
 * that clone.
 */
using System;
using System.Xml;
using System.Globalization;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {

    internal partial class SlideMasterReference : ElementBase {

    public SlideMasterReference() {}


    public SlideMasterReference(XmlReader reader) : base(reader) {
        // The lookup uses the relationships namespace, so only r:id counts; an empty value leaves
        // RelationshipId and HasRelationshipId as they were.
        String __value = reader.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
        if (__value != null && __value.Length > 0) {
            RelationshipId = Convert.ToString(__value, System.Globalization.CultureInfo.InvariantCulture);
            HasRelationshipId = true;
        }

        // Elements that ProcessElement claims are skipped whole, and skipped prevents an extra
        // Read after Skip has already advanced. No child is stored here, and WriteChildren writes
        // nothing.
        bool skipped = false;
        while (!reader.EOF) {
            if (!skipped) {
                reader.Read();
            }
            skipped = false;
            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                skipped = this.ProcessElement(reader);
                if (skipped) {
                    reader.Skip();
                }
            }
        }
    }


    protected override void ResetState() {
    }

    protected override void InitializeState() {
    }

    protected override void ClearState() {
    }

        public override void WriteElement(TextWriter writer, string startTag, WriteContext nsmap, bool declareNamespaces) {
            WriteElementCore(writer, startTag, "http://schemas.openxmlformats.org/presentationml/2006/main",nsmap, declareNamespaces);
        }

      public override void WriteElement(TextWriter writer, string startTag, WriteContext nsmap) {
          WriteElementCore(writer, startTag, "http://schemas.openxmlformats.org/presentationml/2006/main",nsmap);
      }

    /// <summary>
    /// r:id is written even when HasRelationshipId is not set.
    /// </summary>
    public override void WriteAttributes(TextWriter writer) {
        // Write Attribute id
        writer.Write(" r:id=\"");
        ElementBase.WriteValue(writer, this.RelationshipId);
        writer.Write("\"");
    }

    public override void WriteChildren(TextWriter writer, WriteContext nsmap) {
    }

    //  Factory methods

      public SlideMasterReference CreateCopy() {
        SlideMasterReference clone = new SlideMasterReference();
        clone.RelationshipId = this.RelationshipId;
        clone.HasRelationshipId = this.HasRelationshipId;

        return clone;
      }


      // return a deep copy of the element.
      public override ElementBase CloneElement() {
          return this.CreateCopy();
      }
    } // End class
} // End namespace
