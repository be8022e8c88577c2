/*
 * Parses a list of control child elements into OleObject items and writes them back as control
 * elements in the presentationml namespace. The constructor walks the children with a Read/Skip
 * loop in which ProcessElement sees each element first. WriteChildren then emits the collected
 * items in the order they were read.
 */
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{

    internal partial class ControlList : ElementBase
    {

    public ControlList()
    {
    }
    public ControlList(global::System.Xml.XmlReader reader) : base(reader)
    {
    System.Xml.XmlReader rdr;
    rdr = reader;
    bool readRet = false;
    while (!rdr.EOF)
    {
    if (!readRet) rdr.Read();
    readRet = false;
    if ( rdr.NodeType != global::System.Xml.XmlNodeType.Element) continue;
    readRet = ProcessElement(rdr);
    if (readRet)
    {
    rdr.Skip();
    continue;
    }
    if (rdr.LocalName == "control")
    {
    // The list is created only when the first control appears, so an element with no controls
    // leaves controls null unless ClearState has replaced it.
    if (controls == null) controls=new List<OleObject>();
    global::System.Xml.XmlReader controlReader = rdr.ReadSubtree();
    controlReader.Read();
    controls.Add(new OleObject(controlReader));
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
    controls = new List<OleObject>();
    }
 
    public override void WriteElement(System.IO.TextWriter wr, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool needDecl)
    {
    this.WriteElementCore(wr, name , "http://schemas.openxmlformats.org/presentationml/2006/main", context, needDecl);
    }

    public override void WriteElement(System.IO.TextWriter wr, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
    {
    this.WriteElementCore(wr, name , "http://schemas.openxmlformats.org/presentationml/2006/main", context);
    }
 
    public override void WriteAttributes(System.IO.TextWriter wr)
    {
    }

    public override void WriteChildren(System.IO.TextWriter wr, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
    {
    WriteControls(wr, context);
    }

    public void WriteControls(System.IO.TextWriter wr, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nt)
    {
    if (controls == null) return;
    foreach(OleObject subitem in controls)
    {
    // The newline is written before the null check, so a null entry still produces a line break
    // but no element.
    wr.Write("\n");
    if (subitem == null) continue;
    subitem.Write(wr,"control","http://schemas.openxmlformats.org/presentationml/2006/main",nt);
    }
    }
 
    public ControlList CloneWithControls()
    {
    ControlList tin= new ControlList();
    // Each item is passed through Copy and cast back to OleObject before it is added to the
    // clone's list.
    foreach(OleObject tinsub in controls)
      tin.controls.Add((OleObject) tinsub.Copy());
    return tin;
    }

    public override ElementBase CloneElement()
    {
    return CloneWithControls();
    }
    }
}
