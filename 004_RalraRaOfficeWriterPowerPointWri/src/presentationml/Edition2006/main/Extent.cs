/*
 * Holds a width, a height and an optional size type taken from an element's cx, cy and type
 * attributes, and writes them back as attributes of a presentationml element. The reading
 * constructor parses the attributes first. It then walks the rest of the reader and offers each
 * element to the base ProcessElement. There are no child elements of its own, so WriteChildren
 * emits nothing. The Specified flags record which attributes were present in the input.
 */
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
  using System.Xml;
  using System.IO;
  using RalraRa.OfficeWriter.PowerPointWriter.Parser;

  internal partial class Extent : ElementBase {
  	
    #region Construction

    public  Extent() {
    }

    public  Extent(System.Xml.XmlReader baseReader) : base(baseReader)
    {
      // An attribute is parsed only when it is present and non-empty, so an absent cx leaves both
      // cx and cxSpecified untouched. Convert.ToInt32 with the invariant culture turns text such
      // as "9144000" into 9144000, and throws on text like "12.5" or on a value outside the int
      // range.
      if(baseReader.GetAttribute("cx", "") != null && baseReader.GetAttribute("cx", "").Length > 0) {
      this.cx = System.Convert.ToInt32(baseReader.GetAttribute("cx", ""), System.Globalization.CultureInfo.InvariantCulture);
      this.cxSpecified = true;
      }
      if(baseReader.GetAttribute("cy", "") != null && baseReader.GetAttribute("cy", "").Length > 0) {
      this.cy = System.Convert.ToInt32(baseReader.GetAttribute("cy", ""), System.Globalization.CultureInfo.InvariantCulture);
      this.cySpecified = true;
      }
      if(baseReader.GetAttribute("type", "") != null && baseReader.GetAttribute("type", "").Length > 0) {
      this.type = SizeTypes.Parse(baseReader.GetAttribute("type", ""));
      this.typeSpecified = true;
      }
      // The loop reads until EOF, so it consumes everything the reader can reach. Skip already
      // moves past an element that ProcessElement claims, so foundElement suppresses the next
      // Read; otherwise the node after that element would be passed over. The next Read steps into
      // any element that ProcessElement does not claim.
      System.Xml.XmlReader localReader = baseReader;
      bool foundElement = false;
      while (!localReader.EOF) {
        if (!foundElement) {
          localReader.Read();
        }
        foundElement = false;
        if (localReader.NodeType != XmlNodeType.Element) {
          continue;
        }
        foundElement = this.ProcessElement(localReader);
        if (foundElement) {
          localReader.Skip();
        }
      }
    }

    protected override void ResetState() {
      type = SizeTypes.GetDefault();
    }

    #endregion
    protected override void  InitializeState()
    {
    }

    protected override void ClearState()
    {
    }
    
    public int get_cx()
    {
      return cx;
    }
    
    public int get_cy()
    {
      return cy;
    }
    
    public override void WriteElement(TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
    {
      this.WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
    }
    
    public override void WriteElement(TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
    {
      this.WriteElementCore(writer, elementName, @"http://schemas.openxmlformats.org/presentationml/2006/main", context);
    }

    public override void WriteAttributes(TextWriter writer)
    {
        writer.Write(@" cx=""");
        ElementBase.WriteValue(writer, cx);
        writer.Write(@"""");
        writer.Write(@" cy=""");
        ElementBase.WriteValue(writer, cy);
        writer.Write(@"""");
      // cx and cy are written unconditionally. type is written only when it differs from the
      // default or was present in the input, so a parsed type equal to the default is still
      // written back.
      if(SizeTypes.NotEqual(type, SizeTypes.GetDefault()) || typeSpecified) {
        writer.Write(@" type=""");
        ElementBase.WriteValue(writer, type);
        writer.Write(@"""");
      }
    }

    public override void WriteChildren(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
    {
    }

    // Summary:
    //     Deep copy of all member types.
    public Extent DeepClone(){
      // The Specified flags are copied along with the values, so the copy writes the same optional
      // type attribute as the original.
      Extent ret = new Extent();
      ret.cx = cx;
      ret.cxSpecified = cxSpecified;
      ret.cy = cy;
      ret.cySpecified = cySpecified;
      ret.type = type;
      ret.typeSpecified = typeSpecified;
      return ret;
    }
    public override ElementBase CloneElement() {
            return DeepClone();
    }

  }

}
