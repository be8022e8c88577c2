/*
 * Represents a DrawingML element with a single boolean val attribute. The value is read and
 * written through BooleanConverter under the drawingml/2006/main namespace, and CloneValue makes a
 * copy.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
  internal partial class ValueElement : ElementBase
  {
    public ValueElement()
    {
    }

    public ValueElement(XmlReader xmlReader) : base(xmlReader)
    {
      string attribute = xmlReader.GetAttribute("val", "");
      if (attribute != null && attribute.Length > 0)
      {
        // hasValue records that val appeared in the input, which forces it to be written back even
        // when it equals the default.
        val = BooleanConverter.Parse(attribute);
        hasValue = true;
      }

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
          handled = ProcessElement(xmlReader);
          if (handled)
          {
            xmlReader.Skip();
          }
        }
      }
    }

    protected override void ResetState()
    {
      // The default is whatever BooleanConverter parses from "0", the same value WriteAttributes
      // compares against.
      val = BooleanConverter.Parse("0");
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

    public override void WriteElement(TextWriter textWriter, string tagName, WriteContext context)
    {
      WriteElementCore(textWriter, tagName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }

    public override void WriteAttributes(TextWriter textWriter)
    {
      // val is written when it differs from that default or was read from input. An element parsed
      // from val="0" keeps its attribute, while a default element with hasValue false writes none.
      if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(val, BooleanConverter.Parse("0"))) || hasValue)
      {
        textWriter.Write(" val=\"");
        ElementBase.WriteValue(textWriter, (object)val);
        textWriter.Write("\"");
      }
    }

    public override void WriteChildren(TextWriter textWriter, WriteContext context)
    {
    }

    public ValueElement CloneValue()
    {
      var copy = new ValueElement();
      // Both the value and its presence flag are copied, so the clone writes the same attribute as
      // the source.
      copy.val = val;
      copy.hasValue = hasValue;
      return copy;
    }

    public override ElementBase CloneElement()
    {
      return CloneValue();
    }
  }
}
