/*
 * Reads, writes and copies the DrawingML non-visual graphic frame properties element, which can
 * hold a graphic frame locks child and an extension list child. The XmlReader constructor walks
 * the child elements and offers each one to ProcessElement first. It builds a child object only
 * when ProcessElement does not ask for a skip. WriteChildren emits the locks before the extension
 * list. CopyFrameProperties builds a new instance by calling each present child's own clone
 * method.
 */
using System.IO;
using System.Xml;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
  internal partial class NonVisualGraphicFrameProperties : ElementBase {
    #region Generated Constructors

    public NonVisualGraphicFrameProperties() {
    }

    /// <summary>
    /// The skipped flag records that reader.Skip has already moved the reader to the next node, so
    /// the next pass does not call Read again. Without the flag, the sibling that follows a skipped
    /// element would be passed over unseen.
    /// </summary>
    public NonVisualGraphicFrameProperties(XmlReader reader) : base(reader) {
      var skipped = false;
      while (!reader.EOF) {
        if (!skipped) {
          reader.Read();
        }

        skipped = false;
        if (reader.NodeType != XmlNodeType.Element) {
          continue;
        }

        skipped = this.ProcessElement(reader);
        if (skipped) {
          reader.Skip();
        } else if (reader.LocalName == "graphicFrameLocks") {
          // ReadSubtree gives a reader limited to this element. The extra Read moves that reader
          // onto the start tag, so the GraphicFrameLocks constructor starts on the element itself.
          var frameLocksReader = reader.ReadSubtree();
          frameLocksReader.Read();
          graphicFrameLocks = new GraphicFrameLocks(frameLocksReader);
        } else if (reader.LocalName == "extLst") {
          var extensionReader = reader.ReadSubtree();
          extensionReader.Read();
          extensionList = new ExtensionList2(extensionReader);
        }
      }
    }

    #endregion

    #region Abstract Members

    protected override void ResetState() {
    }

    protected override void InitializeState() {
    }

    protected override void ClearState() {
    }

    #endregion

    #region Forged Members

    public override void WriteElement(TextWriter writer, string name, WriteContext context, bool writeNamespace) {
      this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, writeNamespace);
    }

    public override void WriteElement(TextWriter writer, string name, WriteContext context) {
      this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    public override void WriteAttributes(TextWriter writer) {
    }

    public override void WriteChildren(TextWriter writer, WriteContext context) {
      this.WriteFrameLocks(writer, context);
      this.WriteExtensionList(writer, context);
    }

    public void WriteFrameLocks(TextWriter writer, WriteContext context) {
      // The newline is written even when there is no locks child, so the output has the line break
      // either way.
      writer.Write("\n");
      if (graphicFrameLocks == null) return;
      graphicFrameLocks.Write(writer, "graphicFrameLocks", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    public void WriteExtensionList(TextWriter writer, WriteContext context) {
      writer.Write("\n");
      if (extensionList == null) return;
      extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    /// <summary>
    /// A missing child stays null in the copy instead of being cloned, which keeps the null checks
    /// in the write methods valid for the copy.
    /// </summary>
    public NonVisualGraphicFrameProperties CopyFrameProperties() {
      var copy = new NonVisualGraphicFrameProperties();
      copy.graphicFrameLocks = graphicFrameLocks == null ? null : graphicFrameLocks.CloneLocks();
      copy.extensionList = extensionList == null ? null : extensionList.CloneList();
      return copy;
    }

    public override ElementBase CloneElement() {
      return CopyFrameProperties();
    }

    #endregion
  }
}
