/*
 * Holds diagram build settings taken from the bld and rev attributes and writes them back. The
 * constructor parses each non-empty attribute and sets its Has flag, then steps through the
 * remaining nodes. WriteAttributes leaves out an attribute only when it equals its ResetState
 * default and its flag is unset. bld is kept as plain text, and rev is parsed with OnOffConverter.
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
  internal partial class AnimationDiagramBuildProperties : ElementBase
  {
    public AnimationDiagramBuildProperties()
    {
    }
    public AnimationDiagramBuildProperties (XmlReader reader) : base (reader)
    {
      string value = reader.GetAttribute ("bld", "");
      if (value != null)
      {
      if (value.Length > 0)
      {
      // The mode is stored as raw text and is not checked against a fixed set, so any non-empty
      // string is accepted and written back.
      BuildMode = Convert.ToString (value, CultureInfo.InvariantCulture);
      HasBuildMode = true;
      }
      }
      value = reader.GetAttribute ("rev", "");
      if (value != null)
      {
      if (value.Length > 0)
      {
      Revision = OnOffConverter.Parse (value);
      HasRevision = true;
      }
      }
      // After Skip the reader already sits on the next node, so Read runs only when the previous
      // pass handled nothing.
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
      // These defaults are the baseline that WriteAttributes compares against when it decides
      // whether to omit each attribute.
      BuildMode = Convert.ToString ("allAtOnce", CultureInfo.InvariantCulture);
      Revision = OnOffConverter.Parse ("false");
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
      // C# string != is an ordinal comparison, so bld="AllAtOnce" counts as different from the
      // default and is written even without its flag.
      if (BuildMode != Convert.ToString ("allAtOnce", CultureInfo.InvariantCulture) || HasBuildMode)
      {
      writer.Write (" bld=\"");
      WriteValue (writer, BuildMode);
      writer.Write ("\"");
      }
      // rev is written when it differs from the false default or was present in the input. For
      // example, rev="0" is read, sets HasRevision and is still written.
      if (OnOffConverter.IsTrue (OnOffConverter.NotEqual (Revision, OnOffConverter.Parse ("false"))) || HasRevision)
      {
      writer.Write (" rev=\"");
      WriteValue (writer, Revision);
      writer.Write ("\"");
      }
    }
    public override void WriteChildren (TextWriter writer, WriteContext context)
    {
    }
    /// <summary>
    /// The mode and revision are copied with their flags, so the copy emits the same attributes.
    /// </summary>
    public AnimationDiagramBuildProperties Copy()
    {
      AnimationDiagramBuildProperties
      result = new AnimationDiagramBuildProperties ();
      result.BuildMode = BuildMode;
      result.HasBuildMode = HasBuildMode;
      result.Revision = Revision;
      result.HasRevision = HasRevision;
      return result;
    }
    public override ElementBase CloneElement ()
    {
      return
      Copy();
    }
  }
}
