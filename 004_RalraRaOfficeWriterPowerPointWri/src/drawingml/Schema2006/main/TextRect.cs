/*
 * Holds the text rectangle of a custom geometry as four edge values read from the l, t, r and b
 * attributes, and writes them back as the same four attributes. The values are kept as strings, so
 * a guide name and a plain coordinate both pass through unchanged. The element has no child
 * elements of its own.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;

using RalraRa.OfficeWriter.PowerPointWriter.Parser;

using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
internal partial class TextRect : ElementBase
{



   public
   TextRect()
   {
   }
   

   public
   TextRect(XmlReader reader) : base(reader)
   {
      XmlReader r = reader;   
      bool bProcessed = false;
      // Attributes are looked up with no namespace. A missing or empty attribute leaves its field
      // unset and its Specified flag false.
      string value = r.GetAttribute("l", "");
      if(value != null && value.Length > 0)
      {
         // Converting a string with the invariant culture returns it as is, so l="0" stores the
         // string "0".
         left = Convert.ToString(value, CultureInfo.InvariantCulture); 
         leftSpecified = true;
         

      }
      value = r.GetAttribute("t", "");
      if(value != null && value.Length > 0)
      {
         top = Convert.ToString(value, CultureInfo.InvariantCulture); 
         topSpecified = true;
         

      }
      value = r.GetAttribute("r", "");
      if(value != null && value.Length > 0)
      {
         right = Convert.ToString(value, CultureInfo.InvariantCulture); 
         rightSpecified = true;
         

      }
      value = r.GetAttribute("b", "");
      if(value != null && value.Length > 0)
      {
         this.bottom = Convert.ToString(value, CultureInfo.InvariantCulture); 
         bottomSpecified = true;
         

      }

      // No child is recognised here. Elements the base accepts are skipped, and anything else is
      // stepped through until the subtree ends.
      while(!r.EOF)
      {
      if(!bProcessed)
         r.Read();

      bProcessed = false;
      if(r.NodeType != XmlNodeType.Element)
         continue;

      bProcessed = base.ProcessElement(r);     
   
      if(bProcessed) 
      {
         r.Skip();
      }
      }
   }


protected override void
ResetState()
{
   //no-op
}

protected override void
InitializeState()
{
   //no-op
}


protected override void
ClearState()
{
   //no-op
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
      // All four attributes are written in l, t, r, b order regardless of the Specified flags.
      // Each value goes through ElementBase.WriteValue between quotes.
      sw.Write(" l=\"");
      ElementBase.WriteValue(sw, left);      
      sw.Write("\"");

      sw.Write(" t=\"");
      ElementBase.WriteValue(sw, top);      
      sw.Write("\"");

      sw.Write(" r=\"");
      ElementBase.WriteValue(sw, right);      
      sw.Write("\"");

      sw.Write(" b=\"");
      ElementBase.WriteValue(sw, this.bottom);      
      sw.Write("\"");

}


   public
   override void
   WriteChildren(TextWriter sw, WriteContext context)
{

}   


public TextRect
CopyRect()
{
   // The copy carries both the values and their Specified flags, so it writes and reports the same
   // edges as the source.
   TextRect d = new TextRect ();
	
   
   d.left = this.left;
   d.leftSpecified = this.leftSpecified;
   d.top = this.top;
   d.topSpecified = this.topSpecified;
   d.right = this.right;
   d.rightSpecified = this.rightSpecified;
   d.bottom = this.bottom;
   d.bottomSpecified = this.bottomSpecified;

   return d;
}


public override ElementBase
CloneElement()
{
   return CopyRect();
}



} //class TextRect
 

}//NS
