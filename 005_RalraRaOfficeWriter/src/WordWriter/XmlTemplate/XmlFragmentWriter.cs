/*
 * Serialises the nodes of an XmlReader into a string buffer, one node per Write call. It tracks
 * how many elements it opened, so an end tag closes one of them. An end tag whose start it never
 * saw is written as raw text. GetString finishes the buffer and returns it.
 */
using System.Xml;
using System.Text;
using System.IO;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
  internal class XmlFragmentWriter
  {
    private readonly XmlReader reader;
    private readonly StringBuilder text;
    int depth;
    bool inStartElement;
    XmlTextWriter writer;

    public XmlFragmentWriter(XmlReader reader)
    {
      text = new StringBuilder();
      writer = new XmlTextWriter(new StringWriter(text));
      // With namespace handling off, prefixed names such as w:p are written as they stand, without
      // declarations.
      writer.Namespaces = false;
      this.reader = reader;
      depth = 0;
    }

    public void Write()
    {
      // Reset on every call, so it is true only when the last node written was a non-empty start
      // element.
      inStartElement = false;
      if (reader.EOF)
      {
        return;
      }
      switch (reader.NodeType)
      {
        case XmlNodeType.Element:
          writer.WriteStartElement(reader.Name);
          writer.WriteAttributes(reader, false);
          if (!reader.IsEmptyElement)
          {
            // The start tag stays open for content, and XmlTextWriter holds back its closing >
            // until something follows.
            inStartElement = true;
            ++depth;
            return;
          }
          writer.WriteEndElement();
          break;
        case XmlNodeType.CDATA:
          writer.WriteCData(reader.Value);
          break;
        case XmlNodeType.Comment:
          writer.WriteComment(reader.Value);
          break;
        case XmlNodeType.EntityReference:
          writer.WriteEntityRef(reader.Name);
          break;
        case XmlNodeType.ProcessingInstruction:
          writer.WriteProcessingInstruction(reader.Name, reader.Value);
          break;
        case XmlNodeType.Text:
          writer.WriteString(reader.Value);
          break;
        case XmlNodeType.SignificantWhitespace:
        case XmlNodeType.Whitespace:
          writer.WriteWhitespace(reader.Value);
          break;
        case XmlNodeType.EndElement:
          if (depth > 0)
          {
            writer.WriteEndElement();
            --depth;
            return;
          }
          // No element opened here is still open, so the end tag is copied as raw text instead of
          // through the writer.
          writer.WriteRaw("</" + reader.Name + ">");
          break;
      }
    }

    public string GetString()
    {
      if (writer != null)
      {
        writer.Flush();
        // Dropping the writer makes the text final; later GetString calls return the same string.
        writer = null;
		// A start tag written last has not yet had its > emitted by the writer, so it is added by
		// hand.
		if (inStartElement)
		{
          text.Append('>');
		}
      }
      return text.ToString();
    }

    /// <summary>
    /// Hides rather than overrides Object.ToString, so it runs only through this type. It flushes
    /// without finishing, so an open start tag has no &gt;.
    /// </summary>
    new public string ToString()
    {  
      if (writer != null)
      {
          writer.Flush();
      }
      return text.ToString();
    }
  }
}
