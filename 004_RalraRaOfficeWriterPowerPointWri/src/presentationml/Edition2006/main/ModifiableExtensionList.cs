/*
 * Holds the mod flag and a list of ext children, reading them from an XmlReader and writing them
 * back in the presentationml namespace. The constructor parses mod, then reads each ext child into
 * an Extension through a subtree reader and leaves other elements to ProcessElement. On output,
 * WriteAttributes writes mod under the same default rule as other boolean attributes.
 * WriteChildren then emits the extensions in the order they were read, each after a newline.
 */
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{

    internal partial class ModifiableExtensionList : ElementBase
    {

    public ModifiableExtensionList()
    {
    }
    public ModifiableExtensionList(global::System.Xml.XmlReader reader) : base(reader)
    {
    System.Xml.XmlReader rdr;
    // An empty or missing mod attribute leaves mod at its current value and modSet false.
    string value = reader.GetAttribute("mod","");
    if (value != null && value.Length > 0)
    {
    mod = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
    modSet = true;
    }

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
    if (rdr.LocalName == "ext")
    {
    // The list is created on the first ext, so with no ext children it stays null and
    // WriteExtensions writes nothing.
    if (extensions == null) extensions=new List<Extension>();
    global::System.Xml.XmlReader extReader = rdr.ReadSubtree();
    extReader.Read();
    extensions.Add(new Extension(extReader));
    }
    }

    }

    protected override void InitializeState()
    {
    }

    protected override void ResetState()
    {
    mod = BooleanConverter.Parse("false") ;
    }

    protected override void ClearState()
    {
    extensions = new List<Extension>();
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
    // mod="false" is written only if it appeared in the source: with mod false and modSet false
    // nothing is written, while a parsed mod="false" sets modSet and is written back.
    if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(mod, BooleanConverter.Parse("false"))) || modSet)
    {
    wr.Write(" mod=\"");
    ElementBase.WriteValue(wr, mod);
    wr.Write("\"");
    }
    }

    public override void WriteChildren(System.IO.TextWriter wr, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
    {
    WriteExtensions(wr, context);
    }

    public void WriteExtensions(System.IO.TextWriter wr, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nt)
    {
    if (extensions == null) return;
    foreach( Extension rn in extensions)
    {
    wr.Write("\n");
    if (rn == null) continue;
    rn.Write(wr,"ext","http://schemas.openxmlformats.org/presentationml/2006/main",nt);
    }
    }
 
    public ModifiableExtensionList CloneWithExtensions()
    {
    ModifiableExtensionList tin= new ModifiableExtensionList();
    // modSet is copied along with mod so that the clone writes the same attributes, including an
    // explicit false.
    tin.mod = mod;
    tin.modSet = modSet;
    foreach(Extension tinsub in extensions)
      tin.extensions.Add((Extension) tinsub.Copy());
    return tin;
    }

    public override ElementBase CloneElement()
    {
    return CloneWithExtensions();
    }
    }
}
