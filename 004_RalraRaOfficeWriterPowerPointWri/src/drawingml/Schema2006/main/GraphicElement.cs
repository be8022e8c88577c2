/*
 * Parses and writes a graphic animation target that holds a diagram or a chart child. The
 * constructor passes each dgm or chart element to the matching class through a subtree reader and
 * records which one it found in Kind. WriteChildren calls both child writers, and only the one
 * that matches Kind produces output. Copy deep-copies the children that exist and keeps Kind.
 */
using System.Xml;
using System.IO;
using System.Xml.Schema;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
  internal partial class GraphicElement : ElementBase
  {
    public GraphicElement()
    {
    }
    public GraphicElement (XmlReader reader) : base (reader)
    {
      bool handled = false;
      while (!reader.EOF)
      {
      if (!handled)
        reader.Read ();
      handled = false;
      if (reader.NodeType != XmlNodeType.Element)
        continue;
      // Elements that neither ProcessElement nor the dgm and chart branches claim are not skipped,
      // so the next Read steps into their content.
      handled = ProcessElement (reader);
      if (handled)
      {
        reader.Skip ();
      }
      else if (reader.LocalName == "dgm")
      {
        // Matching uses only the local name, so the namespace is not checked. ReadSubtree limits
        // the child's read-until-EOF loop to this element, and Read places the subtree reader on
        // the element so the child can read its attributes.
        XmlReader diagramReader = reader.ReadSubtree ();
        diagramReader.Read ();
        DiagramElement = new AnimationDiagramElement (diagramReader);
        // If a dgm and a chart both appear, Kind keeps the one that came last and only that one is
        // written, although both objects are stored.
        Kind = GraphicKind.Diagram;
      }
      else if (reader.LocalName == "chart")
      {
        XmlReader chartReader = reader.ReadSubtree ();
        chartReader.Read ();
        ChartElement = new AnimationChartElement (chartReader);
        Kind = GraphicKind.Chart;
      }
      }
    }
    protected override void ResetState()
    {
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
    }
    public override void WriteChildren (TextWriter writer, WriteContext context)
    {
      WriteDiagram
      (writer, context);
      WriteChart
      (writer, context);
    }
    public void WriteDiagram (TextWriter writer, WriteContext context)
    {
      if (Kind == GraphicKind.Diagram)
      {
      // The newline is written whenever Kind is Diagram, even when DiagramElement is null and no
      // element follows it.
      writer.Write ("\n");
      if (DiagramElement != null)
        DiagramElement.Write (writer, "dgm", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
      }
    }
    public void WriteChart (TextWriter writer, WriteContext context)
    {
      if (Kind == GraphicKind.Chart)
      {
      // As with the diagram, the newline does not depend on whether ChartElement is set.
      writer.Write ("\n");
      if (ChartElement != null)
        ChartElement.Write (writer, "chart", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
      }
    }
    public GraphicElement Copy()
    {
      GraphicElement
      result = new GraphicElement ();
      // Each child is copied through its own Copy method, so the result shares no child instance
      // with the source.
      result.DiagramElement = DiagramElement == null ? null : DiagramElement.Copy ();
      result.ChartElement = ChartElement == null ? null : ChartElement.Copy ();
      result.Kind = Kind;
      return result;
    }
    public override ElementBase CloneElement ()
    {
      return
      Copy();
    }
  }
}
