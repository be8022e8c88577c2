/*
 * Wraps a DrawingML element whose only content is an optional fillRect child. The constructor
 * reads that child from an XmlReader, the Write methods emit it under the drawingml/2006/main
 * namespace, and CloneFillToRect copies it. The element has no attributes of its own. The explicit
 * IElementWriter and IElementCopy members forward to the public overrides, so writing or cloning
 * through either interface gives the same result as through ElementBase.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
  internal partial class FillToRect : ElementBase, IElementCopy, IElementWriter
  {
    public FillToRect()
    {
    }

    public FillToRect(XmlReader xmlReader) : base(xmlReader)
    {
      // handled is set once Skip has already moved the reader on. The following pass then skips
      // its own Read and does not lose the next node.
      bool handled = false;
      while (!xmlReader.EOF)
      {
        if (!handled)
        {
          xmlReader.Read();
        }
        handled = false;
        if (xmlReader.NodeType == XmlNodeType.Element)
        {
          // Elements accepted by ProcessElement are skipped. fillRect is parsed from a subtree
          // reader placed on its start tag, and other elements are passed over by the next Read.
          handled = ProcessElement(xmlReader);
          if (handled)
          {
            xmlReader.Skip();
          }
          else if (xmlReader.LocalName == "fillRect")
          {
            XmlReader subtreeReader = xmlReader.ReadSubtree();
            subtreeReader.Read();
            fillRect = new FillRect(subtreeReader);
          }
        }
      }
    }

    protected override void ResetState()
    {
    }

    protected override void InitializeState()
    {
    }

    protected override void ClearState()
    {
    }

    public override void WriteElement(TextWriter textWriter, string tagName, WriteContext context, bool isRoot)
    {
      WriteElementCore(textWriter, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, isRoot);
    }

    void IElementWriter.WriteElement(TextWriter textWriter, string tagName, WriteContext context, bool isRoot)
    {
      WriteElement(textWriter, tagName, context, isRoot);
    }

    public override void WriteElement(TextWriter textWriter, string tagName, WriteContext context)
    {
      WriteElementCore(textWriter, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    void IElementWriter.WriteElement(TextWriter textWriter, string tagName, WriteContext context)
    {
      WriteElement(textWriter, tagName, context);
    }

    /// <summary>
    /// The element carries no attributes, so nothing is written here.
    /// </summary>
    public override void WriteAttributes(TextWriter textWriter)
    {
    }

    void IElementWriter.WriteAttributes(TextWriter textWriter)
    {
      WriteAttributes(textWriter);
    }

    public override void WriteChildren(TextWriter textWriter, WriteContext context)
    {
      WriteFillRect(textWriter, context);
    }

    void IElementWriter.WriteChildren(TextWriter textWriter, WriteContext context)
    {
      WriteChildren(textWriter, context);
    }

    public void WriteFillRect(TextWriter textWriter, WriteContext context)
    {
      // A newline is written before the child even when fillRect is null and nothing follows it.
      textWriter.Write("\n");
      if (fillRect != null)
      {
        fillRect.Write(textWriter, "fillRect", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
      }
    }

    public FillToRect CloneFillToRect()
    {
      var copy = new FillToRect();
      // The child is copied through its CloneTyped method, and a null fillRect stays null in the
      // copy.
      copy.fillRect = ((fillRect == null) ? null : fillRect.CloneTyped());
      return copy;
    }

    IElementCopy IElementCopy.Clone()
    {
      return CloneFillToRect();
    }

    public override ElementBase CloneElement()
    {
      return CloneFillToRect();
    }
  }
}
