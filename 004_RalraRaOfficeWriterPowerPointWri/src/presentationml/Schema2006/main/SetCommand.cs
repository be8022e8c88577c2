using System;
using System.Xml;
using System.Xml.Schema;
using System.Globalization;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
  /// <summary>
  /// Implements global complexType SetCommand.
  /// </summary>
  internal partial class SetCommand : ElementBase {
    // Default constructor. Creates an instance of complexType SetCommand.
    public SetCommand()
    {
    }
    // Constructor. Creates and extracts content from the specified
    // XmlReader instance.
    public SetCommand(XmlReader xi)
        : base(xi)
    {
      string attrVal;
      // The type attribute is parsed by AnimationType.Parse; cmd is kept as the raw string. An
      // empty string for either counts as absent, so it is not written back.
      attrVal = xi.GetAttribute("type", "");
      if(null != attrVal && attrVal.Length > 0) {
        type = AnimationType.Parse(attrVal);
        hasType = true;
      }
      attrVal = xi.GetAttribute("cmd", "");
      if(null != attrVal && attrVal.Length > 0) {
        command = Convert.ToString(attrVal, CultureInfo.InvariantCulture);
        hasCommand = true;
      }
      // After Skip the reader already sits on the next node, so Read is skipped for one pass to
      // avoid losing a sibling.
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
        // ReadSubtree limits AnimationBehavior to this element; a second cBhvr replaces the first.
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
      // The flags alone decide output, so clearing them suppresses type and cmd even though the
      // field values remain.
      hasType = false;
      hasCommand = false;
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
      // type is written before cmd whatever order the attributes had in the input.
      if(hasType) {
        xo.Write(" type=\"");
        WriteValue(xo, type);
        xo.Write("\"");
      }
      if(hasCommand) {
        xo.Write(" cmd=\"");
        WriteValue(xo, command);
        xo.Write("\"");
      }
    }

    // Write the element contents of this complexType to the
    // specified TextWriter instance.
    public override void WriteChildren(TextWriter xo, WriteContext context)
    {
      WriteBehavior(xo, context);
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

    // Create and return a duplicate instance of this schema
    // reference type.
    public SetCommand CopyCommand()
    {
      SetCommand copy = new SetCommand();
      if(hasType) {
        copy.hasType = true;
        copy.type = type;
      }
      if(hasCommand) {
        copy.hasCommand = true;
        copy.command = command;
      }
      // Strings and the parsed type are assigned directly, while the behavior is cloned so the two
      // instances stay independent.
      copy.behavior = (null == behavior) ? null : behavior.CloneBehavior();
      return copy;
    }

    public override ElementBase CloneElement()
    {
      return CopyCommand();
    }
  }

}
