/*
 * Reads and writes a chart animation target. The constructor takes seriesIdx, categoryIdx and
 * bldStep from the current element's attributes, then walks the remaining nodes, and
 * WriteAttributes emits the attributes again. Each Has flag records that an attribute was present
 * and non-empty, so an input value is written back even when it equals the reset value.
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
  internal partial class AnimationChartElement : ElementBase
  {
    public AnimationChartElement()
    {
    }
    public AnimationChartElement (XmlReader reader) : base (reader)
    {
      // GetAttribute returns null for a missing attribute, and an empty string is handled the same
      // way, so neither the value nor its flag changes. Convert.ToInt32 throws on text that is not
      // an integer or is outside the Int32 range.
      string value = reader.GetAttribute ("seriesIdx", "");
      if (value != null)
      {
      if (value.Length > 0)
      {
      SeriesIndex = Convert.ToInt32 (value, CultureInfo.InvariantCulture);
      HasSeriesIndex = true;
      }
      }
      value = reader.GetAttribute ("categoryIdx", "");
      if (value != null)
      {
      if (value.Length > 0)
      {
      CategoryIndex = Convert.ToInt32 (value, CultureInfo.InvariantCulture);
      HasCategoryIndex = true;
      }
      }
      value = reader.GetAttribute ("bldStep", "");
      if (value != null)
      {
      if (value.Length > 0)
      {
      BuildStep = BuildStepConverter.Parse (value);
      HasBuildStep = true;
      }
      }
      // handled is true when Skip has already moved the reader onto the next node, so the next
      // pass must not call Read or that node would be passed over.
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
      // -1 marks both indexes as unset, and WriteAttributes compares against the same value to
      // decide whether to omit them.
      SeriesIndex = Convert.ToInt32 ("-1", CultureInfo.InvariantCulture);
      CategoryIndex = Convert.ToInt32 ("-1", CultureInfo.InvariantCulture);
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
      // bldStep is written on every call, whether or not it was read.
      writer.Write (" bldStep=\"");
      WriteValue (writer, BuildStep);
      writer.Write ("\"");
      // For example, input seriesIdx="-1" sets HasSeriesIndex, so the attribute is written as -1
      // even though it equals the reset value.
      if (SeriesIndex != Convert.ToInt32 ("-1", CultureInfo.InvariantCulture) || HasSeriesIndex)
      {
      writer.Write (" seriesIdx=\"");
      WriteValue (writer, SeriesIndex);
      writer.Write ("\"");
      }
      if (CategoryIndex != Convert.ToInt32 ("-1", CultureInfo.InvariantCulture) || HasCategoryIndex)
      {
      writer.Write (" categoryIdx=\"");
      WriteValue (writer, CategoryIndex);
      writer.Write ("\"");
      }
    }
    public override void WriteChildren (TextWriter writer, WriteContext context)
    {
    }
    /// <summary>
    /// Each value is copied with its presence flag, so the copy writes the same attributes as the
    /// source.
    /// </summary>
    public AnimationChartElement Copy()
    {
      AnimationChartElement
      result = new AnimationChartElement ();
      result.SeriesIndex = SeriesIndex;
      result.HasSeriesIndex = HasSeriesIndex;
      result.CategoryIndex = CategoryIndex;
      result.HasCategoryIndex = HasCategoryIndex;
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
