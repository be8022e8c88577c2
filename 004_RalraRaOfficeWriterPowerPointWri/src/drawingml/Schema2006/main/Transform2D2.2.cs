/*
 * Reads a DrawingML two-dimensional transform from XML: an integer rot attribute, on/off flipH and
 * flipV attributes, and optional off, ext, chOff and chExt children. It writes them back in the
 * drawingml/2006/main namespace. Parsing sets a Specified marker for each attribute it finds and
 * builds Point2D or NotesSize objects from subtree readers. WriteAttributes and WriteChildren then
 * emit these values in a fixed order, and CopyTransform supplies the separate instance that
 * CloneElement returns.
 */
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using System.Xml;
using System.Globalization;
using System;
using System.IO;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
internal partial class Transform2D2 : ElementBase {
public Transform2D2() {
}
public Transform2D2(XmlReader reader) : base(reader) {
string value = reader.GetAttribute("rot", "");
if (value != null && value.Length > 0) {
// The invariant culture keeps parsing independent of the machine's locale. A non-integer or
// out-of-range value makes Convert.ToInt32 throw, which ends construction.
rot = Convert.ToInt32(value, CultureInfo.InvariantCulture);
rotSpecified = true;
}
value = reader.GetAttribute("flipH", "");
if (value != null && value.Length > 0) {
flipH = OnOffConverter.Parse(value);
flipHSpecified = true;
}
value = reader.GetAttribute("flipV", "");
if (value != null && value.Length > 0) {
flipV = OnOffConverter.Parse(value);
flipVSpecified = true;
}
// The reader must end at this element, because the loop runs to EOF. skipped prevents a second
// advance after Skip has already moved past an element.
bool skipped = false;
while (!reader.EOF) {
if (!skipped) {
reader.Read();
}
skipped = false;
if (reader.NodeType != XmlNodeType.Element) {
continue;
}
// off and chOff become Point2D objects, and ext and chExt become NotesSize objects. A repeated
// child name replaces the earlier object.
skipped = ProcessElement(reader);
if (skipped) {
reader.Skip();
} else if (reader.LocalName == "off") {
XmlReader subtree = reader.ReadSubtree();
subtree.Read();
off = new Point2D(subtree);
} else if (reader.LocalName == "ext") {
XmlReader subtree = reader.ReadSubtree();
subtree.Read();
ext = new NotesSize(subtree);
} else if (reader.LocalName == "chOff") {
XmlReader subtree = reader.ReadSubtree();
subtree.Read();
chOff = new Point2D(subtree);
} else if (reader.LocalName == "chExt") {
XmlReader subtree = reader.ReadSubtree();
subtree.Read();
chExt = new NotesSize(subtree);
}
}
}
/// <summary>
/// The defaults are rot 0 and both flips parsed from "false", which match the comparisons in
/// WriteAttributes.
/// </summary>
protected override void ResetState() {
rot = Convert.ToInt32("0", CultureInfo.InvariantCulture);
flipH = OnOffConverter.Parse("false");
flipV = OnOffConverter.Parse("false");
}
protected override void InitializeState() {
}
protected override void ClearState() {
}
public override void WriteElement(TextWriter writer, string name, WriteContext context, bool flag) {
WriteElement(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, flag);
}
public override void WriteElement(TextWriter writer, string name, WriteContext context) {
WriteElement(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
}
public override void WriteAttributes(TextWriter writer) {
// rot is written when it is non-zero or was specified. For example, rot="0" in the source is still
// written, while an absent rot left at the default 0 is omitted.
if (rot != 0 || rotSpecified) {
writer.Write(" rot=\"");
WriteValue(writer, rot);
writer.Write("\"");
}
if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(flipH, OnOffConverter.Parse("false"))) || flipHSpecified) {
writer.Write(" flipH=\"");
WriteValue(writer, flipH);
writer.Write("\"");
}
if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(flipV, OnOffConverter.Parse("false"))) || flipVSpecified) {
writer.Write(" flipV=\"");
WriteValue(writer, flipV);
writer.Write("\"");
}
}
/// <summary>
/// Children are always written in the order off, ext, chOff, chExt, and each is preceded by a
/// newline whether or not it is set.
/// </summary>
public override void WriteChildren(TextWriter writer, WriteContext context) {
WriteOffset(writer, context);
WriteExtension(writer, context);
WriteChildOffset(writer, context);
WriteChildExtent(writer, context);
}
public void WriteOffset(TextWriter writer, WriteContext context) {
writer.Write("\n");
if (off != null) {
off.WriteChildElement(writer, "off", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
}
}
public void WriteExtension(TextWriter writer, WriteContext context) {
writer.Write("\n");
if (ext != null) {
ext.WriteChildElement(writer, "ext", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
}
}
public void WriteChildOffset(TextWriter writer, WriteContext context) {
writer.Write("\n");
if (chOff != null) {
chOff.WriteChildElement(writer, "chOff", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
}
}
public void WriteChildExtent(TextWriter writer, WriteContext context) {
writer.Write("\n");
if (chExt != null) {
chExt.WriteChildElement(writer, "chExt", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
}
}
/// <summary>
/// Values and Specified markers are copied directly. Child objects go through CopyPoint or
/// CopySize, and null children stay null.
/// </summary>
public Transform2D2 CopyTransform() {
Transform2D2 copy = new Transform2D2();
copy.rot = rot;
copy.rotSpecified = rotSpecified;
copy.flipH = flipH;
copy.flipHSpecified = flipHSpecified;
copy.flipV = flipV;
copy.flipVSpecified = flipVSpecified;
copy.off = off == null ? null : off.CopyPoint();
copy.ext = ext == null ? null : ext.CopySize();
copy.chOff = chOff == null ? null : chOff.CopyPoint();
copy.chExt = chExt == null ? null : chExt.CopySize();
return copy;
}
public override ElementBase CloneElement() {
return CopyTransform();
}
}
}
