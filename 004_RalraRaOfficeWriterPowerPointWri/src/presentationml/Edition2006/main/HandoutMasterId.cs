/*
 * Reads and writes one presentationml handoutMasterId element. The constructor takes the
 * relationship id from the r:id attribute and an optional extLst child from an XmlReader. The
 * Write methods emit the same shape back under the presentationml main namespace, with
 * WriteChildren handing off to WriteExtensionList. CreateCopy builds a clone field by field, and
 * CloneElement returns that clone through the ElementBase contract.
 */
using System;
using System.Xml;
using System.Globalization;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {

    internal partial class HandoutMasterId : ElementBase {

    public HandoutMasterId() {}


    public HandoutMasterId(XmlReader reader) : base(reader) {
        // The attribute is looked up in the relationships namespace, so it matches r:id and not a
        // bare id; an empty value is treated like a missing one and leaves HasRelationshipId
        // unset.
        String __value = reader.GetAttribute("id", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
        if (__value != null && __value.Length > 0) {
            RelationshipId = Convert.ToString(__value, System.Globalization.CultureInfo.InvariantCulture);
            HasRelationshipId = true;
        }

        // skipped records that reader.Skip has already moved past a child, so the next pass must
        // not call Read again or it would step over the following node.
        bool skipped = false;
        while (!reader.EOF) {
            if (!skipped) {
                reader.Read();
            }
            skipped = false;
            if (reader.NodeType != System.Xml.XmlNodeType.Element) {
                continue;
            }
            skipped = this.ProcessElement(reader);
            if (skipped) {
                reader.Skip();
            }
            else if (reader.LocalName == "extLst") {
                // The extLst subtree is parsed through its own reader positioned on the extLst
                // start tag; a second extLst replaces the first.
                System.Xml.XmlReader subReader = reader.ReadSubtree();
                subReader.Read(); // Move to main element.
                Extensions = new ExtensionList(subReader);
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
    /// r:id is written from RelationshipId regardless of HasRelationshipId.
    /// </summary>
    public override void WriteAttributes(TextWriter writer) {
        // Write Attribute id
        writer.Write(" r:id=\"");
        ElementBase.WriteValue(writer, this.RelationshipId);
        writer.Write("\"");
    }

    //
    // Contents is:  extLst
    //

    public override void WriteChildren(TextWriter writer, WriteContext nsmap) {
      this.WriteExtensionList(writer, nsmap);
    }

    public void WriteExtensionList(TextWriter writer, WriteContext nsmap)
    {
      // The newline is written even when Extensions is null.
      writer.Write("\n");
      if (Extensions != null)
      {
          Extensions.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", nsmap);
      }
    }

    //  Factory methods

      public HandoutMasterId CreateCopy() {
        HandoutMasterId clone = new HandoutMasterId();
        clone.RelationshipId = this.RelationshipId;
        clone.HasRelationshipId = this.HasRelationshipId;
        // A null Extensions stays null in the clone; otherwise the list is copied through its own
        // CreateCopy.
        clone.Extensions = (Extensions != null)?Extensions.CreateCopy():null;

        return clone;
      }


      // return a deep copy of the element.
      public override ElementBase CloneElement() {
          return this.CreateCopy();
      }
    } // End class
} // End namespace
