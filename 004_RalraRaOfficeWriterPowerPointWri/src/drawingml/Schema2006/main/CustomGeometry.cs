/*
 * Reads a DrawingML custom geometry into up to six optional parts: adjust values, guides, adjust
 * handles, connection sites, a text rectangle and paths. It also writes those parts back out in
 * schema order and copies them. The reader constructor hands each recognised child's subtree to
 * that part's own constructor. WriteChildren then calls one writer per part, and each writer
 * leaves out a part that is null. CopyGeometry backs both CloneGeometry and CloneElement.
 */
using System.Xml;
using System.IO;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;

using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
internal partial class CustomGeometry : ElementBase
, ICustomGeometry, IElementWriter
{

   public
   CustomGeometry()
   {
   }

   public
   CustomGeometry(XmlReader reader) : base(reader)
   {
      XmlReader r = reader;   
      bool bProcessed = false;
   	
      while(!r.EOF)
      {
      // bProcessed is true only right after Skip, which has already moved r to the next node, so
      // reading again here would jump over that node.
      if(!bProcessed)
         r.Read();

      bProcessed = false;
      // Text and end tags fall through. An element matching none of the names below is not
      // skipped, so the loop steps into its content node by node.
      if(r.NodeType != XmlNodeType.Element)
         continue;

      bProcessed = base.ProcessElement(r);     
   
      if(bProcessed) 
      {
         r.Skip();
         continue;
      }

      // Each known child gets a subtree reader moved onto the child's start tag. The part's
      // constructor reads that subtree to its end, which carries r through the child, and the next
      // pass then reads past it.
      if(r.LocalName == "avLst"){
      XmlReader avLstReader = r.ReadSubtree();
      avLstReader.Read();

      // avLst and gdLst both parse into GuideList, and only the field that holds the result tells
      // them apart.
      adjustValues = new GuideList(avLstReader);
      continue;
      }
      if(r.LocalName == "gdLst"){
      XmlReader gdLstReader = r.ReadSubtree();
      gdLstReader.Read();

      guideList = new GuideList(gdLstReader);
      continue;
      }
      if(r.LocalName == "ahLst"){
      XmlReader ahLstReader = r.ReadSubtree();
      ahLstReader.Read();

      adjustHandles = new AdjustHandleList(ahLstReader);
      continue;
      }
      if(r.LocalName == "cxnLst"){
      XmlReader cxnLstReader = r.ReadSubtree();
      cxnLstReader.Read();

      connections = new ConnectionList(cxnLstReader);
      continue;
      }
      if(r.LocalName == "rect"){
      XmlReader rectReader = r.ReadSubtree();
      rectReader.Read();

      textRect = new TextRect(rectReader);
      continue;
      }
      if(r.LocalName == "pathLst"){
      XmlReader pathLstReader = r.ReadSubtree();
      pathLstReader.Read();

      paths = new PathList(pathLstReader);
      continue;
      }
      }
   }


protected override void
ResetState()
{
}



protected override void
InitializeState()
{
   // paths is the only part set to an empty object here; the other five stay null until they are
   // read or assigned.
   paths = new PathList();
}

protected override void
ClearState()
{
   //no-op

}


public GuideList AdjustValues
{
   get
   {
      return adjustValues;
   }
   set
   {
      adjustValues = value;
   }
}



	public
	override void
	WriteElement(TextWriter sw, string elementName, WriteContext context, bool declareNamespaces)
{
   this.WriteElementCore(sw, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);

}

	/// <summary>
	/// These explicit interface members only forward to the public overrides. Here the flag named
	/// bIsEmbedded is passed on as declareNamespaces.
	/// </summary>
	void IElementWriter.WriteElement(TextWriter sw, string elementName, WriteContext writer, bool bIsEmbedded)
{
   this.WriteElement(sw, elementName, writer, bIsEmbedded);
} 




	public
	override void
	WriteElement(TextWriter sw, string elementName, WriteContext context)
{
   this.WriteElementCore(sw, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);

}

	void IElementWriter.WriteElement(TextWriter sw, string elementName, WriteContext writer)
{
   this.WriteElement(sw, elementName, writer);
} 



   public
   override void
   WriteAttributes(TextWriter sw)
   {
}

	void IElementWriter.WriteAttributes(TextWriter sw)
{
   this.WriteAttributes(sw);
} 



   public
   override void
   WriteChildren(TextWriter sw, WriteContext context)
{
   // This order matches the child sequence the DrawingML schema requires for a custom geometry, so
   // reordering these calls would emit the elements out of sequence.
   this.WriteAdjustValues(sw, context);
   this.WriteGuideList(sw, context);
   this.WriteAdjustHandles(sw, context);
   this.WriteConnections(sw, context);
   this.WriteTextRect(sw, context);
   this.WritePaths(sw, context);
}


   void IElementWriter.WriteChildren(TextWriter sw, WriteContext writer)
{
   this.WriteChildren(sw, writer);
} 


   public void
   WriteAdjustValues(TextWriter sw, WriteContext writer)
{
      // The newline is written even when the part is null, so a geometry with no parts still emits
      // six line breaks.
      sw.Write("\n");
      if(adjustValues != null)
      {
      adjustValues.Write(sw, "avLst" , "http://schemas.openxmlformats.org/drawingml/2006/main", writer);
         
      }
      
}


   public void
   WriteGuideList(TextWriter sw, WriteContext writer)
{
      sw.Write("\n");
      if(guideList != null)
      {
      guideList.Write(sw, "gdLst" , "http://schemas.openxmlformats.org/drawingml/2006/main", writer);
         
      }
      
}


   public void
   WriteAdjustHandles(TextWriter sw, WriteContext writer)
{
      sw.Write("\n");
      if(adjustHandles != null)
      {
      adjustHandles.Write(sw, "ahLst" , "http://schemas.openxmlformats.org/drawingml/2006/main", writer);
         
      }
      
}


   public void
   WriteConnections(TextWriter sw, WriteContext writer)
{
      sw.Write("\n");
      if(connections != null)
      {
      connections.Write(sw, "cxnLst" , "http://schemas.openxmlformats.org/drawingml/2006/main", writer);
         
      }
      
}


   public void
   WriteTextRect(TextWriter sw, WriteContext writer)
{
      sw.Write("\n");
      if(textRect != null)
      {
      textRect.Write(sw, "rect" , "http://schemas.openxmlformats.org/drawingml/2006/main", writer);
         
      }
      
}


   public void
   WritePaths(TextWriter sw, WriteContext writer)
{
      sw.Write("\n");
      if(paths != null)
      {
      paths.Write(sw, "pathLst" , "http://schemas.openxmlformats.org/drawingml/2006/main", writer);
         
      }
      
}


public CustomGeometry
CopyGeometry()
{
   CustomGeometry o = new CustomGeometry();
	
   
   
   // Each part is copied through its own copy method and cast back to its type, and a null part
   // stays null in the copy.
   o.adjustValues = this.adjustValues != null ? (GuideList)this.adjustValues.CopyGuides() : null;
   o.guideList = this.guideList != null ? (GuideList)this.guideList.CopyGuides() : null;
   o.adjustHandles = this.adjustHandles != null ? (AdjustHandleList)this.adjustHandles.DeepCopy() : null;
   o.connections = this.connections != null ? (ConnectionList)this.connections.DeepCopy() : null;
   o.textRect = this.textRect != null ? (TextRect)this.textRect.CopyRect() : null;
   o.paths = this.paths != null ? (PathList)this.paths.Clone() : null;

	    return o;
}   



   public ICustomGeometry
   CloneGeometry()
   {
   
      return CopyGeometry(); 

   }


public override ElementBase
CloneElement()
{
   return CopyGeometry();
}



} //class CustomGeometry
 

}//NS
