/*
 * Holds an ordered list of shape guides parsed from repeated gd child elements, writes them back
 * as gd elements in the same order, and copies them guide by guide. The caller picks the name of
 * the enclosing element, so one class serves more than one guide container.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;

using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
internal partial class GuideList : ElementBase
{


   public
   GuideList()
   {
   }


   public
   GuideList(XmlReader reader) : base(reader)
   {
      XmlReader r = reader;   
      bool bProcessed = false;
      

      while(!r.EOF)
      {
      // This is the same loop as in the other readers: after Skip has already advanced, the Read
      // is left out once.
      if(!bProcessed)
         r.Read();

      bProcessed = false;
      if(r.NodeType != XmlNodeType.Element)
         continue;

      bProcessed = base.ProcessElement(r);     
   
      if(bProcessed) 
      {
         r.Skip();
         continue;
      }

      if(r.LocalName == "gd")
      {
      // The list is created on the first gd. An element with no gd children therefore leaves
      // guides null, and WriteGuides writes nothing. Three gd children give three ShapeGuide
      // entries in document order.
      if(this.guides == null)
      {
         guides = new List<ShapeGuide>();
      
      }
         XmlReader gdReader = r.ReadSubtree();
         gdReader.Read();

      
      ShapeGuide t = new ShapeGuide(gdReader);
      guides.Add(t);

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
}


protected override void
ClearState()
{
   // ClearState leaves an empty list rather than null.
   guides = new List<ShapeGuide>();


}




	public
	override void
	WriteElement(TextWriter sw, string elementName, WriteContext context, bool declareNamespaces)
{
   this.WriteElementCore(sw, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);

}




	public
	override void
	WriteElement(TextWriter sw, string elementName, WriteContext context)
{
   this.WriteElementCore(sw, elementName, "http://schemas.openxmlformats.org/drawingml/2006/main", context);

}


   public
   override void
   WriteAttributes(TextWriter sw)
   {
}

   public
   override void
   WriteChildren(TextWriter sw, WriteContext context)
{
   this.WriteGuides(sw, context);
}   


   public void
   WriteGuides(TextWriter sw, WriteContext writer)
{
   // A newline precedes every entry, null ones included, but only non-null guides are written.
   if(guides != null)
   foreach(ShapeGuide p in guides)
   {
         sw.Write("\n");
         if(p != null)
            p.Write(sw, "gd" , "http://schemas.openxmlformats.org/drawingml/2006/main", writer);
   }
   
}


public GuideList
CopyGuides()
{
   GuideList d = new GuideList();
	
		// Each guide is copied through its Copy method into the new list, which keeps the original
		// order.
		if(this.guides != null)
      		foreach(ShapeGuide p in this.guides)
			        d.guides.Add( (ShapeGuide)(object)p.Copy());


	           return d;
}


public override ElementBase
CloneElement()
{
   return CopyGuides();
}



} //class GuideList
 

}//NS
