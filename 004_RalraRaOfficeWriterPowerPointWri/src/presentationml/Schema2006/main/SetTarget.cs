using System;
using System.Xml;
using System.Xml.Schema;
using System.Globalization;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
  /// <summary>
  /// Implements global complexType SetTarget.
  /// </summary>
  internal partial class SetTarget : ElementBase {
    // Default constructor. Creates an instance of complexType SetTarget.
    public SetTarget()
    {
    }
    // Constructor. Creates and extracts content from the specified
    // XmlReader instance.
    public SetTarget(XmlReader xi)
        : base(xi)
    {
      // An attribute that is absent or empty leaves its has-flag false, so it is not written back
      // out; a non-numeric or out-of-range value makes Convert.ToInt32 throw and the constructor
      // fails.
      string attrVal;
      attrVal = xi.GetAttribute("by", "");
      if(null != attrVal && attrVal.Length > 0) {
        byValue = Convert.ToInt32(attrVal, CultureInfo.InvariantCulture);
        hasBy = true;
      }
      attrVal = xi.GetAttribute("from", "");
      if(null != attrVal && attrVal.Length > 0) {
        fromValue = Convert.ToInt32(attrVal, CultureInfo.InvariantCulture);
        hasFrom = true;
      }
      attrVal = xi.GetAttribute("to", "");
      if(null != attrVal && attrVal.Length > 0) {
        toValue = Convert.ToInt32(attrVal, CultureInfo.InvariantCulture);
        hasTo = true;
      }
      // The handled flag tells the loop not to call Read again after Skip, because Skip already
      // moved the reader to the next node; an extra Read would step past a sibling element.
      bool handled = false;
      while(!xi.EOF) {
        if(!handled) {
          xi.Read();
        }
        handled = false;
        if(xi.NodeType != XmlNodeType.Element) {
          continue;
        }
        // Elements the base class recognises are consumed here and skipped, so they never reach
        // the cBhvr check below.
        handled = ProcessElement(xi);
        if(handled) {
          xi.Skip();
          continue;
        }
        // The child is read through ReadSubtree so AnimationBehavior sees only this element; the
        // loop then calls Read on the outer reader, which moves past the whole subtree.
        // Unrecognised elements are passed over node by node, and their descendants are visited
        // too.
        if(xi.LocalName == "cBhvr") {
          XmlReader cBhvrReader = xi.ReadSubtree();
          cBhvrReader.Read();
          behavior = new AnimationBehavior(cBhvrReader);
          continue;
        }
      }
    }

    // Reset all optional fields to their default values.
    protected override void ResetState()
    {
      // Only the has-flags are cleared, so byValue, fromValue and toValue keep stale numbers but
      // are never written while their flags are false.
      hasBy = false;
      hasFrom = false;
      hasTo = false;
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
      // Each attribute is written only when its has-flag is set, so a value of zero still appears
      // in the output if it was present in the input.
      if(hasBy) {
        xo.Write(" by=\"");
        WriteValue(xo, byValue);
        xo.Write("\"");
      }
      if(hasFrom) {
        xo.Write(" from=\"");
        WriteValue(xo, fromValue);
        xo.Write("\"");
      }
      if(hasTo) {
        xo.Write(" to=\"");
        WriteValue(xo, toValue);
        xo.Write("\"");
      }
    }

    // Write the element contents of this complexType to the
    // specified TextWriter instance.
    public override void WriteChildren(TextWriter xo, WriteContext context)
    {
      WriteChildElements(xo, context);
    }

    // Write the element contents of this complexType to the
    // specified TextWriter instance.
    public void WriteChildElements(TextWriter xo, WriteContext dtsA)
    {
      // The newline is written even when behavior is null, so output always has it.
      xo.Write("\n");
      if(null != behavior) {
        behavior.Write(xo, "cBhvr", "http://schemas.openxmlformats.org/presentationml/2006/main", dtsA);
      }
    }

    // Create and return a duplicate instance of this schema
    // reference type.
    public SetTarget CopyTarget()
    {
      SetTarget copy = new SetTarget();
      // The values are copied only together with their flags; an unset attribute stays at the
      // default in the copy.
      if(hasBy) {
        copy.hasBy = true;
        copy.byValue = byValue;
      }
      if(hasFrom) {
        copy.hasFrom = true;
        copy.fromValue = fromValue;
      }
      if(hasTo) {
        copy.hasTo = true;
        copy.toValue = toValue;
      }
      // The behavior is cloned rather than shared so edits to the copy do not touch the source.
      copy.behavior = (null == behavior) ? null : behavior.CloneBehavior();
      return copy;
    }

    public override ElementBase CloneElement()
    {
      return CopyTarget();
    }
  }

}
