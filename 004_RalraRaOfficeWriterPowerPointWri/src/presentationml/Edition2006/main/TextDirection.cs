/*
 * Reads and writes a text direction element holding a single dir attribute, parsed and formatted
 * through DirectionConverter. The constructor records the parsed value and sets HasDirection, and
 * ResetState puts Direction back to the converter's default. WriteAttributes uses both the value
 * and the flag to decide whether dir is emitted.
 */
using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {

    internal partial class TextDirection : ElementBase {

    public TextDirection() {}


    public TextDirection(XmlReader reader) : base(reader) {
        String __value = reader.GetAttribute("dir", "");
        if (__value != null && __value.Length > 0) {
            // An empty dir is treated as absent, so Direction keeps whatever value it already
            // holds.
            Direction = DirectionConverter.Parse(__value);
            HasDirection = true;
        }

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
        Direction = DirectionConverter.GetDefault();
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
    /// dir is omitted only when Direction equals the default and HasDirection is unset. A dir read
    /// from input is written back even if it equals the default, so a round trip keeps it.
    /// </summary>
    public override void WriteAttributes(TextWriter writer) {
        // Write attribute for dir
        if (DirectionConverter.NotEqual(Direction, DirectionConverter.GetDefault()) || HasDirection) {
            writer.Write(" dir=\"");
            ElementBase.WriteValue(writer, this.Direction);
            writer.Write("\"");
        }
    }

    public override void WriteChildren(TextWriter writer, WriteContext nsmap) {
    }

    //  Factory methods

      public TextDirection CreateCopy() {
        TextDirection clone = new TextDirection();
        // Both the value and the presence flag are copied, so a clone writes dir exactly when the
        // original would.
        clone.Direction = this.Direction;
        clone.HasDirection = this.HasDirection;

        return clone;
      }


      // return a deep copy of the element.
      public override ElementBase CloneElement() {
          return this.CreateCopy();
      }
    } // End class
} // End namespace
