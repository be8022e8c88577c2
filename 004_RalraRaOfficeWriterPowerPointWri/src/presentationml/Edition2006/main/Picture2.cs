/*
 * Represents a picture element as five children, parsed from XML and written back in a fixed
 * order: non-visual properties, blip fill, shape properties, style and an extension list. The
 * reading constructor walks the reader and lets the base ProcessElement claim elements first. It
 * builds each recognised child from its own subtree reader. InitializeState gives the first three
 * children empty instances, while style and extLst stay null until they are read. Each Write
 * method emits a newline and then its child, only when that child is non-null; DeepClone copies
 * each child through that child's own copy method.
 */
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
  using System.Xml;
  using System.IO;
  using RalraRa.OfficeWriter.PowerPointWriter.Parser;

  internal partial class Picture2 : ElementBase {
  	
    #region Construction

    public  Picture2() {
    }

    public  Picture2(System.Xml.XmlReader baseReader) : base(baseReader)
    {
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
        // Elements claimed by ProcessElement are skipped here and never reach the name checks
        // below.
        if (foundElement) {
          localReader.Skip();
          continue;
        }
        // Children are matched by local name only, whatever their namespace. Each child gets a
        // ReadSubtree reader, and Read moves it onto the child element before the child's
        // constructor runs. A second element with the same name replaces the first one.
        // foundElement stays false, so the next pass calls Read on the outer reader. An element
        // with any other name is not skipped, so that Read steps into its content.
        if (localReader.LocalName == "nvPicPr") {
          System.Xml.XmlReader nvPicPrReader = localReader.ReadSubtree();
          nvPicPrReader.Read();
          this.nvPicPr = new NonVisualPicture(nvPicPrReader);
          continue;
        }
        if (localReader.LocalName == "blipFill") {
          System.Xml.XmlReader blipFillReader = localReader.ReadSubtree();
          blipFillReader.Read();
          this.blipFill = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.BlipFill2(blipFillReader);
          continue;
        }
        if (localReader.LocalName == "spPr") {
          System.Xml.XmlReader spPrReader = localReader.ReadSubtree();
          spPrReader.Read();
          this.spPr = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeProperties(spPrReader);
          continue;
        }
        if (localReader.LocalName == "style") {
          System.Xml.XmlReader styleReader = localReader.ReadSubtree();
          styleReader.Read();
          this.style = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeStyle(styleReader);
          continue;
        }
        if (localReader.LocalName == "extLst") {
          System.Xml.XmlReader extLstReader = localReader.ReadSubtree();
          extLstReader.Read();
          this.extLst = new ModifiableExtensionList(extLstReader);
          continue;
        }
      }
    }

    protected override void InitializeState() {
      // Only these three children get empty defaults. style and extLst remain null and are left
      // out of the output unless they are parsed or set.
      nvPicPr =new NonVisualPicture();
      spPr =new ShapeProperties();
      blipFill =new BlipFill2();
    }

    #endregion
    protected override void  ResetState()
    {
    }

    protected override void ClearState()
    {
    }
    
    /// <summary>
    /// Returns the held reference rather than a copy, so changes made through it alter this
    /// picture's output.
    /// </summary>
    public ShapeProperties get_spPr()
    {
      return spPr;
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
    }
    
    /// <summary>
    /// Serializes the inner elements.
    /// </summary>
    public override void WriteChildren(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
    {
		// The call order fixes the order of the child elements in the written XML: nvPicPr,
		// blipFill, spPr, style, extLst.
		this.WriteNonVisualProperties(writer, context);    
		this.WriteBlipFill(writer, context);    
		this.WriteShapeProperties(writer, context);    
		this.WriteStyle(writer, context);    
		this.WriteExtensionList(writer, context);    
    }
    public void WriteNonVisualProperties(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext env)
    {
      // The newline is written even when the child is null, so an absent child still leaves an
      // empty line in the output.
      writer.Write("\n");
      if (nvPicPr != null) {
        nvPicPr.Write(writer, "nvPicPr", @"http://schemas.openxmlformats.org/presentationml/2006/main", env);
      }
    }
    public void WriteBlipFill(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext env)
    {
      writer.Write("\n");
      if (blipFill != null) {
        // blipFill, like spPr and style, is a drawingml type, but it is written here under the
        // presentationml namespace.
        blipFill.Write(writer, "blipFill", @"http://schemas.openxmlformats.org/presentationml/2006/main", env);
      }
    }
    public void WriteShapeProperties(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext env)
    {
      writer.Write("\n");
      if (spPr != null) {
        spPr.Write(writer, "spPr", @"http://schemas.openxmlformats.org/presentationml/2006/main", env);
      }
    }
    public void WriteStyle(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext env)
    {
      writer.Write("\n");
      if (style != null) {
        style.Write(writer, "style", @"http://schemas.openxmlformats.org/presentationml/2006/main", env);
      }
    }
    public void WriteExtensionList(TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext env)
    {
      writer.Write("\n");
      if (extLst != null) {
        extLst.Write(writer, "extLst", @"http://schemas.openxmlformats.org/presentationml/2006/main", env);
      }
    }

  	
    // Summary:
    //     Deep copy of all member types.
    public Picture2 DeepClone(){
      // A null child stays null in the copy. Each non-null child is copied by its own method, so
      // how deep each copy goes depends on that child's type.
      Picture2 ret = new Picture2();
            ret.nvPicPr = nvPicPr != null ? nvPicPr.CreateCopy() : null;
            ret.blipFill = blipFill != null ? blipFill.Clone() : null;
            ret.spPr = spPr != null ? spPr.CloneDeep() : null;
            ret.style = style != null ? style.Clone() : null;
            ret.extLst = extLst != null ? extLst.CloneWithExtensions() : null;
      return ret;
    }
    public override ElementBase CloneElement() {
            return DeepClone();
    }

  }

}
