/*
 * Represents a diagram animation target that has an id and a build step. The constructor reads
 * both attributes and treats empty values as absent, then consumes the remaining nodes.
 * WriteAttributes writes each attribute when it differs from the ResetState default or was read
 * from input. Copy carries the values and their presence flags into a new instance built without
 * parsing.
 */
using System;
using System.Xml;
using System.IO;
using System.Xml.Schema;
using System.Globalization;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
  internal partial class AnimationDiagramElement : ElementBase
  {
    public AnimationDiagramElement()
    {
    }
    public AnimationDiagramElement (XmlReader reader) : base (reader)
    {
      // The id is kept as text and is not checked for any particular format, so whatever non-empty
      // string appears is written back.
      string value = reader.GetAttribute ("id", "");
      if (value != null)
      {
      if (value.Length > 0)
      {
      BuildId = Convert.ToString (value, CultureInfo.InvariantCulture);
      HasBuildId = true;
      }
      }
      value = reader.GetAttribute ("bldStep", "");
      if (value != null)
      {
      if (value.Length > 0)
      {
      // bldStep on a diagram holds an enumerated build step, like the chart's. An empty value is
      // treated as absent.
      BuildStep = BuildStepConverter.Parse (value);
      HasBuildStep = true;
      }
      }
      // This uses the same read loop as the other elements. Skipping a handled element leaves the
      // reader on its successor, so no extra Read is issued before that node is examined.
      bool handled = false;
      while (!reader.EOF)
      {
      if (!handled)
        reader.Read ();
      handled = false;
      if (reader.NodeType != XmlNodeType.Element)
        continue;
      handled = ProcessElement (reader);
      if (handled)
        reader.Skip ();
      }
    }
    protected override void ResetState()
    {
      // These are the values WriteAttributes treats as not set. The build step default comes from
      // BuildStepConverter, not from a literal.
      BuildId = Convert.ToString ("{00000000-0000-0000-0000-000000000000}", CultureInfo.InvariantCulture);
      BuildStep = BuildStepConverter.GetDefault ();
    }
    protected override void InitializeState()
    {
    }
    protected override void ClearState()
    {
    }
    public override void WriteElement (TextWriter writer, string name, WriteContext context, bool declareNamespaces)
    {
      WriteElementCore
      (writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
    }
    public override void WriteElement (TextWriter writer, string name, WriteContext context)
    {
      WriteElementCore
      (writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
    }
    public override void WriteAttributes (TextWriter writer)
    {
      // An id equal to the default is still written when HasBuildId shows that it came from the
      // input.
      if (BuildId != Convert.ToString ("{00000000-0000-0000-0000-000000000000}", CultureInfo.InvariantCulture) || HasBuildId)
      {
      writer.Write (" id=\"");
      WriteValue (writer, BuildId);
      writer.Write ("\"");
      }
      // The build step is omitted only when it equals the converter's default and was never set.
      if (BuildStepConverter.NotEqual (BuildStep, BuildStepConverter.GetDefault ()) || HasBuildStep)
      {
      writer.Write (" bldStep=\"");
      WriteValue (writer, BuildStep);
      writer.Write ("\"");
      }
    }
    public override void WriteChildren (TextWriter writer, WriteContext context)
    {
    }
    /// <summary>
    /// The id, the build step and both flags are copied so that the copy writes the same
    /// attributes.
    /// </summary>
    public AnimationDiagramElement Copy()
    {
      AnimationDiagramElement
      result = new AnimationDiagramElement ();
      result.BuildId = BuildId;
      result.HasBuildId = HasBuildId;
      result.BuildStep = BuildStep;
      result.HasBuildStep = HasBuildStep;
      return result;
    }
    public override ElementBase CloneElement ()
    {
      return
      Copy();
    }
  }
}
