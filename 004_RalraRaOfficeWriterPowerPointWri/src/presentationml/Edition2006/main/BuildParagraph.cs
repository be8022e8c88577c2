/*
 * Reads a slide build-paragraph element from an XmlReader into attribute fields and one of two
 * child forms, and writes it back in the presentationml namespace. The constructor parses the
 * spid, grpId and uiExpand attributes, then walks the child elements and records in buildKind
 * whether bldAsOne or bldSub came last. WriteAttributes and WriteChildren supply the element's
 * content to the shared writer. The Set flags remember which attributes the source carried, so
 * optional defaults are written back only when they were present.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{

    internal partial class BuildParagraph : ElementBase
    {
    public BuildParagraph()
    {
    }
    public BuildParagraph(global::System.Xml.XmlReader reader) : base(reader)
    {
    System.Xml.XmlReader rdr;
    // An absent or empty attribute leaves both the value and its Set flag untouched, so each Set
    // flag is true only for an attribute that had text.
    string value = reader.GetAttribute("spid","");
    if (value != null && value.Length > 0)
    {
    spid = global::System.Convert.ToString( value, global::System.Globalization.CultureInfo.InvariantCulture);
    spidSet = true;
    }
    value = reader.GetAttribute("grpId","");
    if (value != null && value.Length > 0)
    {
    // grpId is parsed as an unsigned 32-bit number with the invariant culture, so text such as
    // "-1" or "abc" makes the constructor throw.
    grpId = global::System.Convert.ToUInt32( value, global::System.Globalization.CultureInfo.InvariantCulture);
    grpIdSet = true;
    }
    value = reader.GetAttribute("uiExpand","");
    if (value != null && value.Length > 0)
    {
    uiExpand = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
    uiExpandSet = true;
    }

    rdr = reader;
    bool readRet = false;
    while (!rdr.EOF)
    {
    // After Skip the reader already sits on the next node, so readRet suppresses the Read that
    // would otherwise pass over a sibling.
    if (!readRet) rdr.Read();
    readRet = false;
    if ( rdr.NodeType != global::System.Xml.XmlNodeType.Element) continue;
    // ProcessElement sees each element first, and when it returns true the whole element is
    // skipped instead of being matched below.
    readRet = ProcessElement(rdr);
    if (readRet)
    {
    rdr.Skip();
    continue;
    }
    if (rdr.LocalName == "bldAsOne")
    {
    // The sub-reader keeps parsing inside this child, and Read moves it onto the child's start tag
    // before the child constructor consumes it.
    global::System.Xml.XmlReader bldAsOneReader = rdr.ReadSubtree();
    bldAsOneReader.Read();
    bldAsOne=new SkippedElement(bldAsOneReader);
    // If both forms appear, buildKind keeps the later one, but the field for the earlier one stays
    // filled.
    buildKind = BuildKind.BldAsOne;
    }
    else if (rdr.LocalName == "bldSub")
    {
    global::System.Xml.XmlReader bldSubReader = rdr.ReadSubtree();
    bldSubReader.Read();
    bldSub=new global::RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BuildList(bldSubReader);
    buildKind = BuildKind.BldSub;
    }
    }

    }

    protected override void ResetState()
    {
    uiExpand = BooleanConverter.Parse("false") ;
    }

    protected override void InitializeState()
    {
    }

    protected override void ClearState()
    {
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
    wr.Write(" spid=\"");
    ElementBase.WriteValue(wr, spid);
    wr.Write("\"");
    wr.Write(" grpId=\"");
    ElementBase.WriteValue(wr, grpId);
    wr.Write("\"");
    // uiExpand is written when it is true or when the source carried it, so an explicit
    // uiExpand="false" survives a round trip and an absent one stays absent.
    if (BooleanConverter.IsTrue(BooleanConverter.NotEqual(uiExpand, BooleanConverter.Parse("false"))) || uiExpandSet)
    {
    wr.Write(" uiExpand=\"");
    ElementBase.WriteValue(wr, uiExpand);
    wr.Write("\"");
    }
    }

    public override void WriteChildren(System.IO.TextWriter wr, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
    {
    // Both writers are called, but each returns unless buildKind names it, so at most one child
    // form is emitted.
    WriteBldAsOne(wr, context);
    WriteBldSub(wr, context);
    }

    public void WriteBldAsOne(System.IO.TextWriter wr, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nt)
    {
    if (buildKind != BuildKind.BldAsOne) return;
    wr.Write("\n");
    if (bldAsOne != null) bldAsOne.Write(wr,"bldAsOne","http://schemas.openxmlformats.org/presentationml/2006/main",nt);
    }

    public void WriteBldSub(System.IO.TextWriter wr, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext nt)
    {
    if (buildKind != BuildKind.BldSub) return;
    wr.Write("\n");
    if (bldSub != null) bldSub.Write(wr,"bldSub","http://schemas.openxmlformats.org/presentationml/2006/main",nt);
    }
 
    public BuildParagraph Clone()
    {
    BuildParagraph tin= new BuildParagraph();
    tin.spid = spid;
    tin.spidSet = spidSet;
    tin.grpId = grpId;
    tin.grpIdSet = grpIdSet;
    tin.uiExpand = uiExpand;
    tin.uiExpandSet = uiExpandSet;
    tin.bldAsOne = bldAsOne == null ? null : bldAsOne.CreateEmpty();
    tin.bldSub = bldSub == null ? null : bldSub.CreateCopy();
    tin.buildKind = buildKind;
    return tin;
    }

    public override ElementBase CloneElement()
    {
    return Clone();
    }

    }

}
