/*
 * Holds the ten lock flags of a DrawingML connection-shape lock element, each paired with a
 * Specified flag that records whether the attribute was present in the source. The reading
 * constructor takes the attributes first, then scans the children for an extLst. WriteAttributes
 * emits a flag when it differs from false or was specified, and WriteChildren adds the extension
 * list. DeepCopy copies every flag pair and clones the extension list, and CloneElement returns
 * that copy.
 */
using System.IO;
using System.Xml;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
internal partial class ConnectionShapeLocks : ElementBase
{
public ConnectionShapeLocks()
{}
public ConnectionShapeLocks(XmlReader fxr)
:base(fxr)
{
// An attribute that is missing or has an empty value leaves both the flag and its Specified marker
// untouched, so an empty value is treated the same as absence.
string patt;
patt =fxr.GetAttribute("noGrp","");
if (patt != null && patt.Length > 0)
{
noGroup =BooleanConverter.Parse(patt);
noGroupSpecified = true;
}
patt =fxr.GetAttribute("noSelect","");
if (patt != null && patt.Length > 0)
{
noSelect =BooleanConverter.Parse(patt);
noSelectSpecified = true;
}
patt =fxr.GetAttribute("noRot","");
if (patt != null && patt.Length > 0)
{
noRotation =BooleanConverter.Parse(patt);
noRotationSpecified = true;
}
patt =fxr.GetAttribute("noChangeAspect","");
if (patt != null && patt.Length > 0)
{
this.noChangeAspect =BooleanConverter.Parse(patt);
noChangeAspectSpecified = true;
}
patt =fxr.GetAttribute("noMove","");
if (patt != null && patt.Length > 0)
{
this.noMove =BooleanConverter.Parse(patt);
noMoveSpecified = true;
}
patt =fxr.GetAttribute("noResize","");
if (patt != null && patt.Length > 0)
{
this.noResize =BooleanConverter.Parse(patt);
noResizeSpecified = true;
}
patt =fxr.GetAttribute("noEditPoints","");
if (patt != null && patt.Length > 0)
{
this.noEditPoints =BooleanConverter.Parse(patt);
noEditPointsSpecified = true;
}
patt =fxr.GetAttribute("noAdjustHandles","");
if (patt != null && patt.Length > 0)
{
this.noAdjustHandles =BooleanConverter.Parse(patt);
noAdjustHandlesSpecified = true;
}
patt =fxr.GetAttribute("noChangeArrowheads","");
if (patt != null && patt.Length > 0)
{
this.noChangeArrowheads =BooleanConverter.Parse(patt);
noChangeArrowheadsSpecified = true;
}
patt =fxr.GetAttribute("noChangeShapeType","");
if (patt != null && patt.Length > 0)
{
this.noChangeShapeType =BooleanConverter.Parse(patt);
noChangeShapeTypeSpecified = true;
}
// Attributes are read before this loop because the reader still sits on the element's start tag,
// and the Read calls below move it off that tag.
bool skipped = false;
while (!fxr.EOF)
{
// When the previous pass called Skip, the reader is already on the next node, so the Read is left
// out for that pass.
if (!skipped) {
fxr.Read();
}
skipped = false;
if (fxr.NodeType != XmlNodeType.Element) {
continue;
}
skipped = ProcessElement(fxr);
if (skipped) {
fxr.Skip();
} else if (fxr.LocalName =="extLst") {
XmlReader extLstReader =fxr.ReadSubtree();
extLstReader.Read();
extensionList =new ExtensionList2(extLstReader);
}
}
}
/// <summary>
/// Sets every lock back to the parsed value of false without touching the Specified markers, which
/// WriteAttributes also consults.
/// </summary>
protected override void ResetState()
{
noGroup =BooleanConverter.Parse("false");
noSelect =BooleanConverter.Parse("false");
noRotation =BooleanConverter.Parse("false");
this.noChangeAspect =BooleanConverter.Parse("false");
this.noMove =BooleanConverter.Parse("false");
this.noResize =BooleanConverter.Parse("false");
this.noEditPoints =BooleanConverter.Parse("false");
this.noAdjustHandles =BooleanConverter.Parse("false");
this.noChangeArrowheads =BooleanConverter.Parse("false");
this.noChangeShapeType =BooleanConverter.Parse("false");
}
protected override void InitializeState()
{
}
protected override void ClearState()
{
}
/// <summary>
/// Both WriteElement overloads pass the DrawingML main namespace URI to WriteElementCore and differ
/// only in the declareNamespaces flag.
/// </summary>
public override void WriteElement(TextWriter fw, string name, WriteContext context, bool declareNamespaces)
{
WriteElementCore(fw, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
 
}
public override void WriteElement(TextWriter fw, string name ,  WriteContext context)
{
WriteElementCore(fw, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
}
/// <summary>
/// Each attribute is written when its value differs from false or when the source carried it, in
/// the same order the constructor reads them. For example, a noMove attribute read from the source
/// leaves noMoveSpecified true, so it is written back even when its value is false, while a lock
/// that is false and was never set is omitted.
/// </summary>
public override void WriteAttributes(TextWriter fw)
{
if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(noGroup, BooleanConverter.Parse("false"))) || noGroupSpecified) {
fw.Write(" noGrp=\"");
ElementBase.WriteValue(fw, noGroup);
fw.Write("\"");
}
 
if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(noSelect, BooleanConverter.Parse("false"))) || noSelectSpecified) {
fw.Write(" noSelect=\"");
ElementBase.WriteValue(fw, noSelect);
fw.Write("\"");
}
 
if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(noRotation, BooleanConverter.Parse("false"))) || noRotationSpecified) {
fw.Write(" noRot=\"");
ElementBase.WriteValue(fw, noRotation);
fw.Write("\"");
}
 
if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.noChangeAspect, BooleanConverter.Parse("false"))) || noChangeAspectSpecified) {
fw.Write(" noChangeAspect=\"");
ElementBase.WriteValue(fw, this.noChangeAspect);
fw.Write("\"");
}
 
if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.noMove, BooleanConverter.Parse("false"))) || noMoveSpecified) {
fw.Write(" noMove=\"");
ElementBase.WriteValue(fw, this.noMove);
fw.Write("\"");
}
 
if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.noResize, BooleanConverter.Parse("false"))) || noResizeSpecified) {
fw.Write(" noResize=\"");
ElementBase.WriteValue(fw, this.noResize);
fw.Write("\"");
}
 
if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.noEditPoints, BooleanConverter.Parse("false"))) || noEditPointsSpecified) {
fw.Write(" noEditPoints=\"");
ElementBase.WriteValue(fw, this.noEditPoints);
fw.Write("\"");
}
 
if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.noAdjustHandles, BooleanConverter.Parse("false"))) || noAdjustHandlesSpecified) {
fw.Write(" noAdjustHandles=\"");
ElementBase.WriteValue(fw, this.noAdjustHandles);
fw.Write("\"");
}
 
if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.noChangeArrowheads, BooleanConverter.Parse("false"))) || noChangeArrowheadsSpecified) {
fw.Write(" noChangeArrowheads=\"");
ElementBase.WriteValue(fw, this.noChangeArrowheads);
fw.Write("\"");
}
 
if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(this.noChangeShapeType, BooleanConverter.Parse("false"))) || noChangeShapeTypeSpecified) {
fw.Write(" noChangeShapeType=\"");
ElementBase.WriteValue(fw, this.noChangeShapeType);
fw.Write("\"");
}
}
public override void WriteChildren(TextWriter fw ,  WriteContext context)
{
WriteExtensionList(fw, context);
}
public void WriteExtensionList(TextWriter fw, WriteContext officeOpenXmlSerializer)
{
// The newline is written whether or not an extension list exists.
fw.Write("\n");
if (extensionList != null) {
extensionList.Write(fw, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", officeOpenXmlSerializer);
}
}
public ConnectionShapeLocks DeepCopy()
{
// Each value and its Specified flag are copied as a pair so the copy emits the same attributes as
// the original.
ConnectionShapeLocks ngNonVisualShapeExt =new ConnectionShapeLocks();
ngNonVisualShapeExt.noGroup = noGroup;
ngNonVisualShapeExt.noGroupSpecified = noGroupSpecified;
ngNonVisualShapeExt.noSelect = noSelect;
ngNonVisualShapeExt.noSelectSpecified = noSelectSpecified;
ngNonVisualShapeExt.noRotation = noRotation;
ngNonVisualShapeExt.noRotationSpecified = noRotationSpecified;
ngNonVisualShapeExt.noChangeAspect = this.noChangeAspect;
ngNonVisualShapeExt.noChangeAspectSpecified = noChangeAspectSpecified;
ngNonVisualShapeExt.noMove = this.noMove;
ngNonVisualShapeExt.noMoveSpecified = noMoveSpecified;
ngNonVisualShapeExt.noResize = this.noResize;
ngNonVisualShapeExt.noResizeSpecified = noResizeSpecified;
ngNonVisualShapeExt.noEditPoints = this.noEditPoints;
ngNonVisualShapeExt.noEditPointsSpecified = noEditPointsSpecified;
ngNonVisualShapeExt.noAdjustHandles = this.noAdjustHandles;
ngNonVisualShapeExt.noAdjustHandlesSpecified = noAdjustHandlesSpecified;
ngNonVisualShapeExt.noChangeArrowheads = this.noChangeArrowheads;
ngNonVisualShapeExt.noChangeArrowheadsSpecified = noChangeArrowheadsSpecified;
ngNonVisualShapeExt.noChangeShapeType = this.noChangeShapeType;
ngNonVisualShapeExt.noChangeShapeTypeSpecified = noChangeShapeTypeSpecified;
// A null extension list stays null in the copy; otherwise the copy receives whatever
// extensionList.Clone returns.
if (extensionList == null) { ngNonVisualShapeExt.extensionList = null; } else { ngNonVisualShapeExt.extensionList = extensionList.Clone(); }
return ngNonVisualShapeExt;
}
public override ElementBase CloneElement()
{
return DeepCopy();
}
}
}
