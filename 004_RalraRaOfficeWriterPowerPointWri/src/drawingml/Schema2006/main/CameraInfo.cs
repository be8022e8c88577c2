using System;
using System.Globalization;
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
  internal partial class CameraInfo : ElementBase
  {
    public CameraInfo()
    {
    }

    public CameraInfo(XmlReader xmlReader) : base(xmlReader)
    {
      // prst is the only attribute written unconditionally, so a camera without a parsed preset
      // still emits its field's current value.
      var attribute = xmlReader.GetAttribute("prst", "");
      if (attribute != null && attribute.Length > 0)
      {
        preset = PresetParser.ᜀ(attribute);
        hasPreset = true;
      }
      attribute = xmlReader.GetAttribute("zoom", "");
      if (attribute != null && attribute.Length > 0)
      {
        zoom = Convert.ToString(attribute, CultureInfo.InvariantCulture);
        hasZoom = true;
      }
      attribute = xmlReader.GetAttribute("fov", "");
      if (attribute != null && attribute.Length > 0)
      {
        // fov is parsed as an Int32 under invariant culture; non-numeric or out-of-range text
        // makes Convert.ToInt32 throw and aborts reading the element.
        fieldOfView = Convert.ToInt32(attribute, CultureInfo.InvariantCulture);
        hasFieldOfView = true;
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
          else if (xmlReader.LocalName == "rot")
          {
            // The rot child gets its own subtree reader, advanced once onto the start tag before
            // SphereCoords reads it.
            XmlReader subtreeReader = xmlReader.ReadSubtree();
            subtreeReader.Read();
            rotation = new SphereCoords(subtreeReader);
          }
        }
      }
    }

    protected override void ResetState()
    {
      // Zoom resets to the text "100%", and hasZoom is left alone, so zoom is omitted on write
      // unless it was explicitly given.
      zoom = Convert.ToString("100%", CultureInfo.InvariantCulture);
      hasFieldOfView = false;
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
      textWriter.Write(" prst=\"");
      ElementBase.WriteValue(textWriter, (object)preset);
      textWriter.Write("\"");
      // zoom is written when it differs from "100%" or was explicitly parsed; the comparison is an
      // exact string match, so "100.0%" counts as different.
      if (zoom != Convert.ToString("100%", CultureInfo.InvariantCulture) || hasZoom)
      {
        textWriter.Write(" zoom=\"");
        ElementBase.WriteValue(textWriter, (object)zoom);
        textWriter.Write("\"");
      }
      if (hasFieldOfView)
      {
        textWriter.Write(" fov=\"");
        ElementBase.WriteValue(textWriter, (object)fieldOfView);
        textWriter.Write("\"");
      }
    }

    public override void WriteChildren(TextWriter textWriter, WriteContext context)
    {
      WriteRotation(textWriter, context);
    }

    public void WriteRotation(TextWriter textWriter, WriteContext context)
    {
      // The newline is written whether or not a rotation exists.
      textWriter.Write("\n");
      if (rotation != null)
      {
        rotation.Write(textWriter, "rot", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
      }
    }

    public CameraInfo CloneCamera()
    {
      var camera = new CameraInfo();
      camera.preset = preset;
      camera.hasPreset = hasPreset;
      camera.zoom = zoom;
      camera.hasZoom = hasZoom;
      // fieldOfView is copied only when set; otherwise the clone keeps its default and
      // hasFieldOfView stays false.
      if (hasFieldOfView)
      {
        camera.hasFieldOfView = true;
        camera.fieldOfView = fieldOfView;
      }
      // Rotation is duplicated so the clone and the source do not share one SphereCoords instance.
      camera.rotation = ((rotation == null) ? null : rotation.Duplicate());
      return camera;
    }

    public override ElementBase CloneElement()
    {
      return CloneCamera();
    }
  }
}
