/*
 * Reads and writes the handoutMasterIdList element, which holds at most one HandoutMasterId in
 * HandoutMaster. The constructor walks the reader's elements and hands each handoutMasterId
 * subtree to the HandoutMasterId reader constructor. WriteChildren writes that child back through
 * WriteHandoutMasterElement, and CreateCopy copies it through HandoutMasterId.CreateCopy.
 */
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
    internal partial class HandoutMasterIdList : ElementBase {

    public HandoutMasterIdList() {}


    public HandoutMasterIdList(XmlReader reader) : base(reader) {
        // The loop has the same shape as the other parsers here: skipped stops a second Read after
        // reader.Skip has already advanced past an element that ProcessElement claimed.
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
            else if (reader.LocalName == "handoutMasterId") {
                System.Xml.XmlReader subReader = reader.ReadSubtree();
                subReader.Read(); // Move to main element.
                // Each handoutMasterId found replaces the previous one, so when the input has
                // several, only the last is kept.
                HandoutMaster = new HandoutMasterId(subReader);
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
    /// The list element has no attributes of its own.
    /// </summary>
    public override void WriteAttributes(TextWriter writer) {
    }

    //
    // Contents is:  handoutMasterId
    //

    public override void WriteChildren(TextWriter writer, WriteContext nsmap) {
      this.WriteHandoutMasterElement(writer, nsmap);
    }

    public void WriteHandoutMasterElement(TextWriter writer, WriteContext nsmap)
    {
      // The newline is written even when HandoutMaster is null, in which case no child element
      // follows it.
      writer.Write("\n");
      if (HandoutMaster != null)
      {
          HandoutMaster.Write(writer, "handoutMasterId", "http://schemas.openxmlformats.org/presentationml/2006/main", nsmap);
      }
    }

    //  Factory methods

      public HandoutMasterIdList CreateCopy() {
        HandoutMasterIdList clone = new HandoutMasterIdList();
        // A null HandoutMaster stays null; otherwise the clone gets its own copy from
        // HandoutMasterId.CreateCopy, which also copies any extension list.
        clone.HandoutMaster = (HandoutMaster != null)?HandoutMaster.CreateCopy():null;

        return clone;
      }


      // return a deep copy of the element.
      public override ElementBase CloneElement() {
          return this.CreateCopy();
      }
    } // End class
} // End namespace
