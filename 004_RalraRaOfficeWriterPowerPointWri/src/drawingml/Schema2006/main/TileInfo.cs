using System;
using System.Globalization;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
  internal partial class TileInfo : ElementBase, IElementCopy, IElementWriter
  {
    public TileInfo()
    {
    }

    /// <summary>
    /// Reads attributes before the child loop, while the reader still sits on this element's start
    /// tag; after Read() they are no longer reachable.
    /// </summary>
    public TileInfo(XmlReader reader) : base(reader)
    {
      string attribute = reader.GetAttribute("tx", "");
      // An attribute that is absent or empty leaves its field unset and its has-flag false, so it
      // is not written back out.
      if (attribute != null && attribute.Length > 0)
      {
        // The offset is kept as the raw attribute text rather than parsed into a number.
        offsetX = Convert.ToString(attribute, CultureInfo.InvariantCulture);
        hasOffsetX = true;
      }
      attribute = reader.GetAttribute("ty", "");
      if (attribute != null && attribute.Length > 0)
      {
        offsetY = Convert.ToString(attribute, CultureInfo.InvariantCulture);
        hasOffsetY = true;
      }
      attribute = reader.GetAttribute("sx", "");
      if (attribute != null && attribute.Length > 0)
      {
        scaleX = Convert.ToString(attribute, CultureInfo.InvariantCulture);
        hasScaleX = true;
      }
      attribute = reader.GetAttribute("sy", "");
      if (attribute != null && attribute.Length > 0)
      {
        scaleY = Convert.ToString(attribute, CultureInfo.InvariantCulture);
        hasScaleY = true;
      }
      attribute = reader.GetAttribute("flip", "");
      if (attribute != null && attribute.Length > 0)
      {
        flip = FlipModeParser.ᜀ(attribute);
        hasFlip = true;
      }
      attribute = reader.GetAttribute("algn", "");
      if (attribute != null && attribute.Length > 0)
      {
        alignment = AlignmentParser.ᜀ(attribute);
        hasAlignment = true;
      }

      // After Skip() the reader already stands on the next node, so the following Read() is
      // skipped to avoid passing over a sibling; the loop ends only at end of input.
      bool handled = false;
      while (!reader.EOF)
      {
        if (!handled)
        {
          reader.Read();
        }
        handled = false;
        if (reader.NodeType == XmlNodeType.Element)
        {
          handled = ProcessElement(reader);
          if (handled)
          {
            reader.Skip();
          }
        }
      }
    }

    /// <summary>
    /// Clears only the has-flags; the stored values stay but are no longer written or cloned.
    /// </summary>
    protected override void ResetState()
    {
      hasOffsetX = false;
      hasOffsetY = false;
      hasScaleX = false;
      hasScaleY = false;
      hasFlip = false;
      hasAlignment = false;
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

    /// <summary>
    /// Each attribute is written only when its has-flag is set, in the fixed order tx, ty, sx, sy,
    /// flip, algn.
    /// </summary>
    public override void WriteAttributes(TextWriter textWriter)
    {
      if (hasOffsetX)
      {
        textWriter.Write(" tx=\"");
        ElementBase.WriteValue(textWriter, (object)offsetX);
        textWriter.Write("\"");
      }
      if (hasOffsetY)
      {
        textWriter.Write(" ty=\"");
        ElementBase.WriteValue(textWriter, (object)offsetY);
        textWriter.Write("\"");
      }
      if (hasScaleX)
      {
        textWriter.Write(" sx=\"");
        ElementBase.WriteValue(textWriter, (object)scaleX);
        textWriter.Write("\"");
      }
      if (hasScaleY)
      {
        textWriter.Write(" sy=\"");
        ElementBase.WriteValue(textWriter, (object)scaleY);
        textWriter.Write("\"");
      }
      if (hasFlip)
      {
        textWriter.Write(" flip=\"");
        ElementBase.WriteValue(textWriter, (object)flip);
        textWriter.Write("\"");
      }
      if (hasAlignment)
      {
        textWriter.Write(" algn=\"");
        ElementBase.WriteValue(textWriter, (object)alignment);
        textWriter.Write("\"");
      }
    }

    public override void WriteChildren(TextWriter textWriter, WriteContext context)
    {
    }

    /// <summary>
    /// Copies only fields whose has-flag is set, so an unset field keeps the new instance's
    /// default.
    /// </summary>
    public TileInfo CloneTile()
    {
      var tile = new TileInfo();
      if (hasOffsetX)
      {
        tile.hasOffsetX = true;
        tile.offsetX = offsetX;
      }
      if (hasOffsetY)
      {
        tile.hasOffsetY = true;
        tile.offsetY = offsetY;
      }
      if (hasScaleX)
      {
        tile.hasScaleX = true;
        tile.scaleX = scaleX;
      }
      if (hasScaleY)
      {
        tile.hasScaleY = true;
        tile.scaleY = scaleY;
      }
      if (hasFlip)
      {
        tile.hasFlip = true;
        tile.flip = flip;
      }
      if (hasAlignment)
      {
        tile.hasAlignment = true;
        tile.alignment = alignment;
      }
      return tile;
    }

    IElementCopy IElementCopy.ᜀ()
    {
      return CloneTile();
    }

    public override ElementBase CloneElement()
    {
      return CloneTile();
    }
  }
}
