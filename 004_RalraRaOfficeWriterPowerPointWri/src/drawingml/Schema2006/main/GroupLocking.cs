/*
 * Reads a DrawingML group-locking element's seven on/off lock attributes and its optional extLst
 * child from XML, and writes them back in the drawingml/2006/main namespace. Each lock flag is
 * paired with a Specified field that parsing sets, and WriteAttributes uses that pair to decide
 * which attributes to emit. As a result, values present in the source survive a round trip even
 * when they equal the default. CopyLocks, which CloneElement returns, builds a separate instance
 * with the same flags and a copied extension list.
 */
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
using System.Xml;
using System.IO;
internal partial class GroupLocking : ElementBase {
public GroupLocking() {
}
/// <summary>
/// Attributes are read before the loop because the reader still sits on this element's start tag.
/// An absent or empty attribute leaves both the flag and its Specified marker untouched.
/// </summary>
public GroupLocking(XmlReader reader) : base(reader) {
string value = reader.GetAttribute("noGrp", "");
if (value != null && value.Length > 0) {
noGrp = OnOffConverter.Parse(value);
noGrpSpecified = true;
}
value = reader.GetAttribute("noUngrp", "");
if (value != null && value.Length > 0) {
noUngrp = OnOffConverter.Parse(value);
noUngrpSpecified = true;
}
value = reader.GetAttribute("noSelect", "");
if (value != null && value.Length > 0) {
noSelect = OnOffConverter.Parse(value);
noSelectSpecified = true;
}
value = reader.GetAttribute("noRot", "");
if (value != null && value.Length > 0) {
noRot = OnOffConverter.Parse(value);
noRotSpecified = true;
}
value = reader.GetAttribute("noChangeAspect", "");
if (value != null && value.Length > 0) {
noChangeAspect = OnOffConverter.Parse(value);
noChangeAspectSpecified = true;
}
value = reader.GetAttribute("noMove", "");
if (value != null && value.Length > 0) {
noMove = OnOffConverter.Parse(value);
noMoveSpecified = true;
}
value = reader.GetAttribute("noResize", "");
if (value != null && value.Length > 0) {
noResize = OnOffConverter.Parse(value);
noResizeSpecified = true;
}
// The loop runs until EOF, so the reader must be bounded to this element, as the ReadSubtree
// readers given to children are. skipped records that Skip has already moved to the next node, so
// the next pass does not call Read again and step over a sibling.
bool skipped = false;
while (!reader.EOF) {
if (!skipped) {
reader.Read();
}
skipped = false;
if (reader.NodeType != XmlNodeType.Element) {
continue;
}
// When ProcessElement returns true, the whole element is discarded with Skip. Otherwise only
// extLst is stored, and any other element name is not kept.
skipped = ProcessElement(reader);
if (skipped) {
reader.Skip();
} else if (reader.LocalName == "extLst") {
// The subtree reader is advanced onto the extLst start tag before ExtensionList2 reads it.
XmlReader subtree = reader.ReadSubtree();
subtree.Read();
extLst = new ExtensionList2(subtree);
}
}
}
/// <summary>
/// Every flag defaults to the value parsed from "false", the same value WriteAttributes compares
/// against.
/// </summary>
protected override void ResetState() {
noGrp = OnOffConverter.Parse("false");
noUngrp = OnOffConverter.Parse("false");
noSelect = OnOffConverter.Parse("false");
noRot = OnOffConverter.Parse("false");
noChangeAspect = OnOffConverter.Parse("false");
noMove = OnOffConverter.Parse("false");
noResize = OnOffConverter.Parse("false");
}
protected override void InitializeState() {
}
protected override void ClearState() {
}
public override void WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces) {
WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
}
public override void WriteElement(TextWriter writer, string name, WriteContext context) {
WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
}
/// <summary>
/// An attribute is written when its flag differs from the "false" default or was present in the
/// source. For example, noRot="false" read from XML sets noRotSpecified and is written out again,
/// while a default that was never set is left out.
/// </summary>
public override void WriteAttributes(TextWriter writer) {
if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(noGrp, OnOffConverter.Parse("false"))) || noGrpSpecified) {
writer.Write(" noGrp=\"");
WriteValue(writer, noGrp);
writer.Write("\"");
}
if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(noUngrp, OnOffConverter.Parse("false"))) || noUngrpSpecified) {
writer.Write(" noUngrp=\"");
WriteValue(writer, noUngrp);
writer.Write("\"");
}
if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(noSelect, OnOffConverter.Parse("false"))) || noSelectSpecified) {
writer.Write(" noSelect=\"");
WriteValue(writer, noSelect);
writer.Write("\"");
}
if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(noRot, OnOffConverter.Parse("false"))) || noRotSpecified) {
writer.Write(" noRot=\"");
WriteValue(writer, noRot);
writer.Write("\"");
}
if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(noChangeAspect, OnOffConverter.Parse("false"))) || noChangeAspectSpecified) {
writer.Write(" noChangeAspect=\"");
WriteValue(writer, noChangeAspect);
writer.Write("\"");
}
if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(noMove, OnOffConverter.Parse("false"))) || noMoveSpecified) {
writer.Write(" noMove=\"");
WriteValue(writer, noMove);
writer.Write("\"");
}
if (OnOffConverter.IsTrue(OnOffConverter.NotEqual(noResize, OnOffConverter.Parse("false"))) || noResizeSpecified) {
writer.Write(" noResize=\"");
WriteValue(writer, noResize);
writer.Write("\"");
}
}
public override void WriteChildren(TextWriter writer, WriteContext context) {
WriteExtensions(writer, context);
}
/// <summary>
/// The newline is written even when extLst is null.
/// </summary>
public void WriteExtensions(TextWriter writer, WriteContext context) {
writer.Write("\n");
if (extLst != null) {
extLst.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
}
}
/// <summary>
/// Specified markers are copied along with the values, so the copy emits the same attribute set.
/// extLst goes through CopyExtensions, and null stays null.
/// </summary>
public GroupLocking CopyLocks() {
GroupLocking copy = new GroupLocking();
copy.noGrp = noGrp;
copy.noGrpSpecified = noGrpSpecified;
copy.noUngrp = noUngrp;
copy.noUngrpSpecified = noUngrpSpecified;
copy.noSelect = noSelect;
copy.noSelectSpecified = noSelectSpecified;
copy.noRot = noRot;
copy.noRotSpecified = noRotSpecified;
copy.noChangeAspect = noChangeAspect;
copy.noChangeAspectSpecified = noChangeAspectSpecified;
copy.noMove = noMove;
copy.noMoveSpecified = noMoveSpecified;
copy.noResize = noResize;
copy.noResizeSpecified = noResizeSpecified;
copy.extLst = extLst == null ? null : extLst.CopyExtensions();
return copy;
}
public override ElementBase CloneElement() {
return CopyLocks();
}
}
}
