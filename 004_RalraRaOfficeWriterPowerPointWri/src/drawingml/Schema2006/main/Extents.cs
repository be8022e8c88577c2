/*
 * Holds the two sizes of a DrawingML extents element as 64-bit integers, taken from the cx and cy
 * attributes when built from an XmlReader and written back as those two attributes in the
 * DrawingML main namespace. Each value has a Specified flag that records whether its attribute was
 * present when read, and Copy and CloneElement carry both the values and the flags into a fresh
 * instance.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
 using System;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
 using RalraRa.OfficeWriter;
 using RalraRa.OfficeWriter.PowerPointWriter;
 using RalraRa.OfficeWriter.PowerPointWriter.Parser;
internal partial class Extents : ElementBase {
 public Extents() : base() {
 }
 public Extents(XmlReader reader) : base(reader) {
  String b = reader.GetAttribute("cx", "");
  if (b != null && b.Length > 0) {
   // Parsed with the invariant culture, so cx="914400" yields 914400 on any locale. A missing or
   // empty attribute leaves cx and its flag unchanged, and non-numeric text makes Convert throw.
   cx = Convert.ToInt64(b, CultureInfo.InvariantCulture);
   cxSpecified = true;
  }
  b = reader.GetAttribute("cy", "");
  if (b != null && b.Length > 0) {
   cy = Convert.ToInt64(b, CultureInfo.InvariantCulture);
   cySpecified = true;
  }
  bool handled = false;
  while (!reader.EOF) {
   // After Skip the reader already rests on the next node, so Read is left out once to avoid
   // passing over that node.
   if (!handled)
    reader.Read();
   handled = false;
   if (reader.NodeType == XmlNodeType.Element) {
    handled = ProcessElement(reader);
    if (handled)
     reader.Skip();
   }
  }
 }
 protected override void ResetState() {
 }
 protected override void InitializeState() {
 }
 protected override void ClearState() {
 }
 public long GetCx() {
  return cx;
 }
 public long GetCy() {
  return cy;
 }
 public override void WriteElement(System.IO.TextWriter writer, String name, WriteContext context, bool declareNamespaces) {
  this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
 }
 public override void WriteElement(System.IO.TextWriter writer, String name, WriteContext context) {
  this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
 }
 public override void WriteAttributes(System.IO.TextWriter writer) {
  // Both attributes are written whether or not their Specified flags are set.
  writer.Write(" cx=\"");
  ElementBase.WriteValue(writer, (object)cx);
  writer.Write("\"");
  writer.Write(" cy=\"");
  ElementBase.WriteValue(writer, (object)cy);
  writer.Write("\"");
 }
 public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
 }
 public Extents Copy() {
  var tg =  new Extents();
  tg.cx = this.cx;
  tg.cxSpecified = this.cxSpecified;
  tg.cy = this.cy;
  tg.cySpecified = this.cySpecified;
  return tg;
 }
 public override ElementBase CloneElement() {
  return this.Copy();
 }
}
}
