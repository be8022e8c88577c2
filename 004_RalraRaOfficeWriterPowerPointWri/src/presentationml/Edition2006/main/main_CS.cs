/*
 * Parses and writes three PresentationML elements: a connector shape, the non-visual properties of
 * a connector, and an embedded OLE object. Each reader constructor walks the element's children
 * and offers each one to ProcessElement first. Children it does not claim are built into typed
 * objects from a subtree reader, chosen by the child's local name. Writing passes the element name
 * and the presentationml main namespace to WriteElementCore, while WriteAttributes and
 * WriteChildren give attributes and children in a fixed order. The clone methods build new
 * instances and copy each present child through that child's own copy method.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
 internal partial class ConnectorShape : ElementBase
 {
  public ConnectorShape()
  {
  }
  public ConnectorShape(System.Xml.XmlReader reader) : base((System.Xml.XmlReader)reader)
  {
   {
    // skipped records that reader.Skip has already moved to the next node, so the following pass
    // must not call Read again or that node would be passed over unseen.
    bool skipped=false;
    while(!reader.EOF)
    {
     if(!skipped)
     {
      reader.Read();
     }
     skipped=false;
     // Text, whitespace, comments and end tags are ignored; only element start nodes go on to be
     // dispatched.
     if(reader.NodeType!=System.Xml.XmlNodeType.Element)
     {
      continue;
     }
     // When ProcessElement returns true, the whole element is passed over with Skip and none of
     // the name checks below run for it.
     skipped=ProcessElement(reader);
     if(skipped)
     {
      reader.Skip();
      continue;
     }
     // Matching uses the local name only, and a repeated child replaces the earlier object, so the
     // last one wins. An element that matches no name is not skipped, so the next Read steps into
     // its children, and those are matched too.
     if(reader.LocalName=="style")
     {
      // ReadSubtree limits the child parser to this element and its descendants. The Read call
      // moves the subtree reader from its initial state onto the start tag that the child
      // constructor expects.
      System.Xml.XmlReader subtree=reader.ReadSubtree();
      subtree.Read();
      style=new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeStyle(subtree);
     }
     else if(reader.LocalName=="spPr")
     {
      System.Xml.XmlReader subtree=reader.ReadSubtree();
      subtree.Read();
      spPr=new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties(subtree);
     }
     else if(reader.LocalName=="extLst")
     {
      System.Xml.XmlReader subtree=reader.ReadSubtree();
      subtree.Read();
      extLst=new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ModifiableExtensionList(subtree);
     }
     else if(reader.LocalName=="nvCxnSpPr")
     {
      System.Xml.XmlReader subtree=reader.ReadSubtree();
      subtree.Read();
      nvCxnSpPr=new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.NonVisualConnectorProps(subtree);
     }
    }
   }
  }
  protected override void ResetState()
  {
  }
  protected override void InitializeState()
  {
   // After this runs, nvCxnSpPr and spPr are non-null, so WriteChildren passes them to Write even
   // with no content. style and extLst stay null and are left out.
   nvCxnSpPr=new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.NonVisualConnectorProps();
   spPr=new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties();
  }
  protected override void ClearState()
  {
  }
  public override void WriteElement(System.IO.TextWriter writer,string elementName,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context,bool includeNamespaces)
  {
   WriteElementCore(writer,elementName,"http://schemas.openxmlformats.org/presentationml/2006/main",context,includeNamespaces);
  }
  public override void WriteElement(System.IO.TextWriter writer,string elementName,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
  {
   WriteElementCore(writer,elementName,"http://schemas.openxmlformats.org/presentationml/2006/main",context);
  }
  public override void WriteAttributes(System.IO.TextWriter writer)
  {
  }
  public override void WriteChildren(System.IO.TextWriter writer,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
  {
   // Children are written as nvCxnSpPr, spPr, style and then extLst, whatever order they were read
   // in.
   WriteNonVisualProps(writer,context);
   WriteShapeProps(writer,context);
   WriteStyle(writer,context);
   WriteExtensions(writer,context);
  }
  public void WriteNonVisualProps(System.IO.TextWriter writer,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
  {
   // The newline is written even when the field is null, so an absent child still leaves an empty
   // line in the output.
   writer.Write("\n");
   if(nvCxnSpPr!=(null))
   {
    nvCxnSpPr.Write(writer,"nvCxnSpPr","http://schemas.openxmlformats.org/presentationml/2006/main",context);
   }
  }
  public void WriteShapeProps(System.IO.TextWriter writer,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
  {
   writer.Write("\n");
   if(spPr!=(null))
   {
    spPr.Write(writer,"spPr","http://schemas.openxmlformats.org/presentationml/2006/main",context);
   }
  }
  public void WriteStyle(System.IO.TextWriter writer,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
  {
   writer.Write("\n");
   if(style!=(null))
   {
    style.Write(writer,"style","http://schemas.openxmlformats.org/presentationml/2006/main",context);
   }
  }
  public void WriteExtensions(System.IO.TextWriter writer,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
  {
   writer.Write("\n");
   if(extLst!=(null))
   {
    extLst.Write(writer,"extLst","http://schemas.openxmlformats.org/presentationml/2006/main",context);
   }
  }
  public ConnectorShape CloneConnector()
  {
   var copy=new ConnectorShape();
   // A null child stays null in the copy; a present child is copied through its own copy method,
   // not assigned by reference.
   copy.nvCxnSpPr=nvCxnSpPr==null?null:nvCxnSpPr.CloneNonVisual();
   copy.spPr=spPr==null?null:spPr.CloneDeep();
   copy.style=style==null?null:style.Clone();
   copy.extLst=extLst==null?null:extLst.CloneWithExtensions();
   return copy;
  }
  public override ElementBase CloneElement()
  {
   // Delegating to CloneConnector gives a caller that holds an ElementBase a copy of the same
   // concrete type.
   return CloneConnector();
  }
 }
 internal partial class NonVisualConnectorProps : ElementBase
 {
  public NonVisualConnectorProps()
  {
  }
  public NonVisualConnectorProps(System.Xml.XmlReader reader) : base((System.Xml.XmlReader)reader)
  {
   {
    bool skipped=false;
    while(!reader.EOF)
    {
     if(!skipped)
     {
      reader.Read();
     }
     skipped=false;
     if(reader.NodeType!=System.Xml.XmlNodeType.Element)
     {
      continue;
     }
     skipped=ProcessElement(reader);
     if(skipped)
     {
      reader.Skip();
      continue;
     }
     if(reader.LocalName=="cNvPr")
     {
      System.Xml.XmlReader subtree=reader.ReadSubtree();
      subtree.Read();
      cNvPr=new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProps(subtree);
     }
     else if(reader.LocalName=="cNvCxnSpPr")
     {
      System.Xml.XmlReader subtree=reader.ReadSubtree();
      subtree.Read();
      cNvCxnSpPr=new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ConnectionProperties(subtree);
     }
     else if(reader.LocalName=="nvPr")
     {
      System.Xml.XmlReader subtree=reader.ReadSubtree();
      subtree.Read();
      nvPr=new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ApplicationNonVisualProperties(subtree);
     }
    }
   }
  }
  protected override void ResetState()
  {
  }
  protected override void InitializeState()
  {
   // All three children start non-null, so WriteChildren writes all three even when none was read.
   cNvPr=new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.NonVisualDrawingProps();
   cNvCxnSpPr=new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ConnectionProperties();
   nvPr=new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ApplicationNonVisualProperties();
  }
  protected override void ClearState()
  {
  }
  public override void WriteElement(System.IO.TextWriter writer,string elementName,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context,bool includeNamespaces)
  {
   WriteElementCore(writer,elementName,"http://schemas.openxmlformats.org/presentationml/2006/main",context,includeNamespaces);
  }
  public override void WriteElement(System.IO.TextWriter writer,string elementName,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
  {
   WriteElementCore(writer,elementName,"http://schemas.openxmlformats.org/presentationml/2006/main",context);
  }
  public override void WriteAttributes(System.IO.TextWriter writer)
  {
  }
  public override void WriteChildren(System.IO.TextWriter writer,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
  {
   // The order is cNvPr, cNvCxnSpPr and then nvPr, independent of input order.
   WriteCanvasProps(writer,context);
   WriteConnectionProps(writer,context);
   WriteAppProps(writer,context);
  }
  public void WriteCanvasProps(System.IO.TextWriter writer,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
  {
   writer.Write("\n");
   if(cNvPr!=(null))
   {
    cNvPr.Write(writer,"cNvPr","http://schemas.openxmlformats.org/presentationml/2006/main",context);
   }
  }
  public void WriteConnectionProps(System.IO.TextWriter writer,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
  {
   writer.Write("\n");
   if(cNvCxnSpPr!=(null))
   {
    cNvCxnSpPr.Write(writer,"cNvCxnSpPr","http://schemas.openxmlformats.org/presentationml/2006/main",context);
   }
  }
  public void WriteAppProps(System.IO.TextWriter writer,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
  {
   writer.Write("\n");
   if(nvPr!=(null))
   {
    nvPr.Write(writer,"nvPr","http://schemas.openxmlformats.org/presentationml/2006/main",context);
   }
  }
  public NonVisualConnectorProps CloneNonVisual()
  {
   var copy=new NonVisualConnectorProps();
   copy.cNvPr=cNvPr==null?null:cNvPr.DeepCopy();
   copy.cNvCxnSpPr=cNvCxnSpPr==null?null:cNvCxnSpPr.DeepCopy();
   copy.nvPr=nvPr==null?null:nvPr.Clone();
   return copy;
  }
  public override ElementBase CloneElement()
  {
   return CloneNonVisual();
  }
 }
 internal partial class OleObject : ElementBase
 {
  public OleObject()
  {
  }
  public OleObject(System.Xml.XmlReader reader) : base((System.Xml.XmlReader)reader)
  {
   {
    // GetAttribute with an empty namespace matches only unprefixed attributes. A missing or empty
    // value leaves both the field and its Set flag unchanged, so an empty attribute is treated as
    // absent.
    string link=reader.GetAttribute("name","");
    if(link!=(null)&&link.Length>0)
    {
     name=System.Convert.ToString(link,(System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture);
     nameSet=true;
    }
    link=reader.GetAttribute("showAsIcon","");
    if(link!=(null)&&link.Length>0)
    {
     showAsIcon=RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(link);
     showAsIconSet=true;
    }
    // The relationship id is looked up by namespace, not by prefix, so any prefix bound to the
    // relationships namespace is accepted.
    link=reader.GetAttribute("id","http://schemas.openxmlformats.org/officeDocument/2006/relationships");
    if(link!=(null)&&link.Length>0)
    {
     relId=System.Convert.ToString(link,(System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture);
     relIdSet=true;
    }
    link=reader.GetAttribute("imgW","");
    if(link!=(null)&&link.Length>0)
    {
     // Convert.ToInt32 throws FormatException for text that is not an integer, such as "12.5", and
     // OverflowException beyond the int range. For example, "914400" gives 914400 and sets imgWSet
     // to true.
     imgW=System.Convert.ToInt32(link,(System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture);
     imgWSet=true;
    }
    link=reader.GetAttribute("imgH","");
    if(link!=(null)&&link.Length>0)
    {
     imgH=System.Convert.ToInt32(link,(System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture);
     imgHSet=true;
    }
   }
   {
    bool skipped=false;
    while(!reader.EOF)
    {
     if(!skipped)
     {
      reader.Read();
     }
     skipped=false;
     if(reader.NodeType!=System.Xml.XmlNodeType.Element)
     {
      continue;
     }
     skipped=ProcessElement(reader);
     if(skipped)
     {
      reader.Skip();
      continue;
     }
     if(reader.LocalName=="pic")
     {
      System.Xml.XmlReader subtree=reader.ReadSubtree();
      subtree.Read();
      pic=new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.Picture2(subtree);
     }
     else if(reader.LocalName=="extLst")
     {
      System.Xml.XmlReader subtree=reader.ReadSubtree();
      subtree.Read();
      extLst=new RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.ExtensionList(subtree);
     }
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
   // name and showAsIcon return to "" and false, the values that WriteAttributes compares against,
   // so they are omitted unless their Set flags are true. relId, imgW and imgH are written only
   // when flagged, so clearing their flags is enough to drop them from the output.
   name=System.Convert.ToString("",(System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture);
   showAsIcon=RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
   relIdSet=false;
   imgWSet=false;
   imgHSet=false;
  }
  public override void WriteElement(System.IO.TextWriter writer,string elementName,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context,bool includeNamespaces)
  {
   WriteElementCore(writer,elementName,"http://schemas.openxmlformats.org/presentationml/2006/main",context,includeNamespaces);
  }
  public override void WriteElement(System.IO.TextWriter writer,string elementName,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
  {
   WriteElementCore(writer,elementName,"http://schemas.openxmlformats.org/presentationml/2006/main",context);
  }
  public override void WriteAttributes(System.IO.TextWriter writer)
  {
   // name is written when it is non-empty or when nameSet is true. With name equal to "" and
   // nameSet false, the attribute is omitted.
   if(name!=System.Convert.ToString("",(System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture)||nameSet)
   {
    writer.Write(" name=\"");
    WriteValue(writer,name);
    writer.Write("\"");
   }
   // showAsIcon is written when it is true, or when showAsIconSet is true. An explicit false read
   // from input is therefore written back out.
   if(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(showAsIcon,RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false")))||showAsIconSet)
   {
    writer.Write(" showAsIcon=\"");
    WriteValue(writer,showAsIcon);
    writer.Write("\"");
   }
   if(relIdSet)
   {
    // The attribute is written with the r prefix, so the surrounding output must bind r to the
    // relationships namespace for the id to resolve.
    writer.Write(" r:id=\"");
    WriteValue(writer,relId);
    writer.Write("\"");
   } 
   if(imgWSet)
   {
    writer.Write(" imgW=\"");
    WriteValue(writer,imgW);
    writer.Write("\"");
   } 
   if(imgHSet)
   {
    writer.Write(" imgH=\"");
    WriteValue(writer,imgH);
    writer.Write("\"");
   } 
  }
  public override void WriteChildren(System.IO.TextWriter writer,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
  {
   // extLst is written before pic, whatever order the input had.
   WriteOleExtensions(writer,context);
   WriteOlePicture(writer,context);
  }
  public void WriteOlePicture(System.IO.TextWriter writer,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
  {
   writer.Write("\n");
   if(pic!=(null))
   {
    pic.Write(writer,"pic","http://schemas.openxmlformats.org/presentationml/2006/main",context);
   }
  }
  public void WriteOleExtensions(System.IO.TextWriter writer,RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
  {
   writer.Write("\n");
   if(extLst!=(null))
   {
    extLst.Write(writer,"extLst","http://schemas.openxmlformats.org/presentationml/2006/main",context);
   }
  }
  public OleObject CloneOleObject()
  {
   var copy=new OleObject();
   copy.name=name;
   copy.nameSet=nameSet;
   copy.showAsIcon=showAsIcon;
   copy.showAsIconSet=showAsIconSet;
   // Only flagged values are copied. Unset ones keep the copy's field defaults and false flags, so
   // WriteAttributes omits them for both objects.
   if(relIdSet)
   {
    copy.relIdSet=true;
    copy.relId=relId;
   }
   if(imgWSet)
   {
    copy.imgWSet=true;
    copy.imgW=imgW;
   }
   if(imgHSet)
   {
    copy.imgHSet=true;
    copy.imgH=imgH;
   }
   // The children are copied through their own methods, and a null child stays null.
   copy.extLst=extLst==null?null:extLst.DeepCopy();
   copy.pic=pic==null?null:pic.DeepClone();
   return copy;
  }
  public override ElementBase CloneElement()
  {
   // Delegating to CloneOleObject gives a caller that holds an ElementBase an OleObject copy.
   return CloneOleObject();
  }
 }
}
