using System.Xml;
using System.Xml.Schema;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using ValueNode = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Point;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
  /// <summary>
  /// Implements global complexType SetZoom.
  /// </summary>
  internal partial class SetZoom : ElementBase {
    // Default constructor. Creates an instance of complexType SetZoom.
    public SetZoom()
    {
    }
    // Constructor. Creates and extracts content from the specified
    // XmlReader instance.
    public SetZoom(XmlReader xi)
        : base(xi)
    {
      string attrVal;
      // An absent or empty zoomContents leaves hasZoomContents false so it is omitted on write;
      // the value is parsed by OnOffConverter.
      attrVal = xi.GetAttribute("zoomContents", "");
      if(null != attrVal && attrVal.Length > 0) {
        zoomContents = OnOffConverter.Parse(attrVal);
        hasZoomContents = true;
      }
      // Skip already advances the reader, so Read is called only when the previous element was not
      // skipped.
      bool handled = false;
      while(!xi.EOF) {
        if(!handled) {
          xi.Read();
        }
        handled = false;
        if(xi.NodeType != XmlNodeType.Element) {
          continue;
        }
        handled = ProcessElement(xi);
        if(handled) {
          xi.Skip();
          continue;
        }
        // Each child is read through its own subtree reader; a later element with the same name
        // replaces the earlier one, so the last occurrence wins.
        if(xi.LocalName == "cBhvr") {
          XmlReader cBhvrReader = xi.ReadSubtree();
          cBhvrReader.Read();
          behavior = new AnimationBehavior(cBhvrReader);
          continue;
        }
        // by, from and to are child elements here, unlike SetTarget where they are integer
        // attributes.
        if(xi.LocalName == "by") {
          XmlReader byReader = xi.ReadSubtree();
          byReader.Read();
          byElement = new ValueNode(byReader);
          continue;
        }
        if(xi.LocalName == "from") {
          XmlReader fromReader = xi.ReadSubtree();
          fromReader.Read();
          fromElement = new ValueNode(fromReader);
          continue;
        }
        if(xi.LocalName == "to") {
          XmlReader toReader = xi.ReadSubtree();
          toReader.Read();
          toElement = new ValueNode(toReader);
          continue;
        }
      }
    }

    // Reset all optional fields to their default values.
    protected override void ResetState()
    {
      // Only the flag is cleared; byElement, fromElement and toElement are not touched, and
      // InitializeFields creates only behavior, so they stay null until read or set.
      hasZoomContents = false;
    }

    // Create new instances of all complex member fields.
    protected override void InitializeState()
    {
      behavior = new AnimationBehavior();
    }

    protected override void ClearState()
    {
    }

    // Write the contents of this complexType using
    // the presentationml namespace.
    public override void WriteElement(TextWriter xo, string name, WriteContext context, bool declareNamespaces)
    {
      WriteElementCore(xo, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
    }

    // Write the contents of this complexType to the specified
    // TextWriter instance.
    public override void WriteElement(TextWriter xo, string name, WriteContext context)
    {
      WriteElementCore(xo, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
    }

    // Write the attribute contents of this complexType to the
    // specified TextWriter instance.
    public override void WriteAttributes(TextWriter xo)
    {
      if(hasZoomContents) {
        xo.Write(" zoomContents=\"");
        WriteValue(xo, zoomContents);
        xo.Write("\"");
      }
    }

    // Write the element contents of this complexType to the
    // specified TextWriter instance.
    public override void WriteChildren(TextWriter xo, WriteContext context)
    {
      // Children are written in the order cBhvr, by, from, to whatever order they were read in;
      // each writer emits a newline even when its element is null.
      WriteBehavior(xo, context);
      WriteBy(xo, context);
      WriteFrom(xo, context);
      WriteTo(xo, context);
    }

    // Write the element contents of this complexType to the
    // specified TextWriter instance.
    public void WriteBehavior(TextWriter xo, WriteContext dtsA)
    {
      xo.Write("\n");
      if(null != behavior) {
        behavior.Write(xo, "cBhvr", "http://schemas.openxmlformats.org/presentationml/2006/main", dtsA);
      }
    }

    // Write the element contents of this complexType to the
    // specified TextWriter instance.
    public void WriteBy(TextWriter xo, WriteContext dtsA)
    {
      xo.Write("\n");
      if(null != byElement) {
        byElement.Write(xo, "by", "http://schemas.openxmlformats.org/presentationml/2006/main", dtsA);
      }
    }

    // Write the element contents of this complexType to the
    // specified TextWriter instance.
    public void WriteFrom(TextWriter xo, WriteContext dtsA)
    {
      xo.Write("\n");
      if(null != fromElement) {
        fromElement.Write(xo, "from", "http://schemas.openxmlformats.org/presentationml/2006/main", dtsA);
      }
    }

    // Write the element contents of this complexType to the
    // specified TextWriter instance.
    public void WriteTo(TextWriter xo, WriteContext dtsA)
    {
      xo.Write("\n");
      if(null != toElement) {
        toElement.Write(xo, "to", "http://schemas.openxmlformats.org/presentationml/2006/main", dtsA);
      }
    }

    // Create and return a duplicate instance of this schema
    // reference type.
    public SetZoom CopyZoom()
    {
      SetZoom copy = new SetZoom();
      if(hasZoomContents) {
        copy.hasZoomContents = true;
        copy.zoomContents = zoomContents;
      }
      copy.behavior = (null == behavior) ? null : behavior.CloneBehavior();
      // Each ValueNode is cloned separately so the copy shares no child objects with the source; a
      // null child stays null.
      copy.byElement = (null == byElement) ? null : byElement.CopyPoint();
      copy.fromElement = (null == fromElement) ? null : fromElement.CopyPoint();
      copy.toElement = (null == toElement) ? null : toElement.CopyPoint();
      return copy;
    }

    public override ElementBase CloneElement()
    {
      return CopyZoom();
    }
  }

}
