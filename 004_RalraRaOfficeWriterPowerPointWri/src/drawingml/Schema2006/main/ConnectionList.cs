/*
 * Parses a DrawingML connection list into RotatedPosition entries, one for each cxn child, and
 * writes them back as cxn elements in the DrawingML main namespace. The reading constructor fills
 * connections, WriteChildren emits them, and DeepCopy clones each entry through CloneElement.
 */
using System.IO;
using System.Xml;
using System.Collections.Generic;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
internal partial class ConnectionList : ElementBase
{
public ConnectionList()
{}
public ConnectionList(XmlReader fxr)
:base(fxr)
{
bool skipped = false;
while (!fxr.EOF)
{
// After Skip the reader already sits on the node following the skipped element, so the extra Read
// is left out for one pass to avoid losing that node.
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
} else if (fxr.LocalName =="cxn") {
// The list is created only when the first cxn appears, so an element with no cxn children never
// allocates it here.
if (connections == null) {
connections = new List<RotatedPosition>();
}
// Each cxn is handed to RotatedPosition through its own subtree reader, which the first Read
// positions on the cxn start tag.
XmlReader fxrSub =fxr.ReadSubtree();
fxrSub.Read();
RotatedPosition o =new RotatedPosition(fxrSub);
connections.Add(o);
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
connections = new List<RotatedPosition>();
}
public override void WriteElement(TextWriter fw, string pNs, WriteContext officeOpenXmlSerializer, bool ignoreMultiple)
{
WriteElementCore(fw, pNs, "http://schemas.openxmlformats.org/drawingml/2006/main", officeOpenXmlSerializer, ignoreMultiple);
 
}
public override void WriteElement(TextWriter fw, string pNs ,  WriteContext officeOpenXmlSerializer)
{
WriteElementCore(fw, pNs, "http://schemas.openxmlformats.org/drawingml/2006/main", officeOpenXmlSerializer);
}
public override void WriteAttributes( TextWriter fw)
{
}
public override void WriteChildren(TextWriter fw, WriteContext officeOpenXmlSerializer)
{
WriteConnections(fw, officeOpenXmlSerializer);
}
public void WriteConnections(TextWriter fw, WriteContext officeOpenXmlSerializer)
{
if (connections != null) {
foreach (RotatedPosition ob in connections)
{
// A newline precedes every list slot, including null slots, which otherwise produce no output.
fw.Write("\n");
if (ob != null) {
ob.Write(fw, "cxn", "http://schemas.openxmlformats.org/drawingml/2006/main", officeOpenXmlSerializer);
}
}
}
}
public ConnectionList DeepCopy()
{
ConnectionList o =new ConnectionList();
foreach (RotatedPosition ob in connections)
{
o.connections.Add((RotatedPosition)ob.CloneElement());
}
return o;
}
public override ElementBase CloneElement()
{
return DeepCopy();
}
}
}
