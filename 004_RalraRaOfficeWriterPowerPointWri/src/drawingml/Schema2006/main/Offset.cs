/*
 * Holds the x and y values of a DrawingML offset element as strings, read from attributes of those
 * names by the XmlReader constructor and written back in the DrawingML main namespace. Flags
 * record which attributes were present on read. SetX and SetY replace the text without touching
 * those flags, and Copy builds a separate instance that carries both the values and the flags.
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
internal partial class Offset : ElementBase {
 public Offset() : base() {
 }
 public Offset(XmlReader reader) : base(reader) {
  String b = reader.GetAttribute("x", "");
  if (b != null && b.Length > 0) {
   // The attribute text is kept as it is rather than parsed into a number, so a value such as
   // "-12700" is written back unchanged.
   x = Convert.ToString(b, CultureInfo.InvariantCulture);
   xSpecified = true;
  }
  b = reader.GetAttribute("y", "");
  if (b != null && b.Length > 0) {
   y = Convert.ToString(b, CultureInfo.InvariantCulture);
   ySpecified = true;
  }
  bool handled = false;
  while (!reader.EOF) {
   // Skip has already moved the reader past a handled element onto the next node, so Read is left
   // out once to avoid losing that node.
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
 public void SetX(String value) {
  x = value;
 }
 public void SetY(String value) {
  y = value;
 }
 public override void WriteElement(System.IO.TextWriter writer, String name, WriteContext context, bool declareNamespaces) {
  this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
 }
 public override void WriteElement(System.IO.TextWriter writer, String name, WriteContext context) {
  this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
 }
 public override void WriteAttributes(System.IO.TextWriter writer) {
  // Both attributes go out even when their Specified flags are false.
  writer.Write(" x=\"");
  ElementBase.WriteValue(writer, (object)x);
  writer.Write("\"");
  writer.Write(" y=\"");
  ElementBase.WriteValue(writer, (object)y);
  writer.Write("\"");
 }
 public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
 }
 public Offset Copy() {
  var tg =  new Offset();
  tg.x = this.x;
  tg.xSpecified = this.xSpecified;
  tg.y = this.y;
  tg.ySpecified = this.ySpecified;
  return tg;
 }
 public override ElementBase CloneElement() {
  return this.Copy();
 }
}
}
