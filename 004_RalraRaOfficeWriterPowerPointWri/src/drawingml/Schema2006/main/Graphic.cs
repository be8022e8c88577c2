using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.IO;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
	/// <summary>
	/// Graphic object holding a single graphicData element.
	/// </summary>
	internal partial class Graphic : ElementBase
	{
		/// <summary> constructor </summary>
		public Graphic ()
		{
		} // Constructor
		/// <summary> Constructor</summary>
		/// <param name="reader">reader positioned on this element</param>
		public Graphic (XmlReader reader):base (reader)
		{
			XmlReader  subReader;
			bool hit = false;
			// The loop runs until EOF, so the reader must span only this element, as a subtree
			// reader does.
			while (!reader.EOF)
			{
				// After Skip the reader is already on the next node, and reading again would lose
				// it.
				if(!hit)
				{
					reader.Read(); // Next element
				}
				hit = false;
				if(reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				hit = this.ProcessElement(reader);
				if(hit)
				{
					reader.Skip();
					continue;
				}
				// graphicData is the only child recognised by name; a second one replaces the
				// first.
				if(reader.LocalName == "graphicData")
				{
					subReader = reader.ReadSubtree();
					subReader.Read();
					this.graphicData = new drawingml.Schema2006.main.Extension (subReader);
					continue;
				}
			} // while
		} // Constructor
		protected override void ResetState ()
		{
		} // ResetAttributes()
		/// <summary> Create an 'blank' CT_ element. This is an element that does not have any required fields and should exist on its own in the XML</summary>
		protected override void InitializeState ()
		{
			// A reset leaves an empty graphicData rather than none, so a reset Graphic still has a
			// child to write.
			this.graphicData = new drawingml.Schema2006.main.Extension (); // Create element
		} // ResetElements()
		/// <summary> Set an element to its default state.</summary>
		protected override void ClearState ()
		{
		} // ResetState()
		/// <summary> Writes this element as XML</summary>
		public override void  WriteElement(TextWriter writer, string name, WriteContext context, bool declareNamespaces)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
		} // WriteElementWithFlag()
		/// <summary> Create an xml start tag for this CT_</summary>
		public override void  WriteElement(TextWriter writer, string name, WriteContext context)
		{
			this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
		} // WriteElement()
		/// <summary> This element has no attributes to write.</summary>
		public override void  WriteAttributes (TextWriter writer)
		{
		} // WriteOpenTag()
		/// <summary> Generates XML text from object</summary>
		/// <param name="writer">writer the XML goes to</param>
		/// <param name="context">write context</param>
		public override void  WriteChildren(TextWriter writer, WriteContext context)
		{
			this.WriteGraphicData(writer, context);
		} // WriteChildElements
		public void  WriteGraphicData (TextWriter writer, WriteContext clientCode)
		{
			// The newline precedes the null check, so without graphicData the child section is
			// just one newline.
			writer.Write("\n");
			if(this.graphicData == null)
			{
				return; // there is no element to write out
			}
			this.graphicData.Write(writer, "graphicData", "http://schemas.openxmlformats.org/drawingml/2006/main", clientCode); // output the object
		} // WriteGraphicData
		/// <summary> deep copy a Graphic</summary>
		/// <returns> a new Graphic copy</returns>
		public Graphic CreateGraphicCopy()
		{
			Graphic thisCopy = new Graphic();
			// A missing graphicData stays missing in the copy.
			thisCopy.graphicData = this.graphicData==null ? null : this.graphicData.CloneExtension();
			return thisCopy; // return the copy object
		} // CreateGraphicCopy
		/// <summary>
		/// Lets callers holding only an ElementBase get a Graphic copy.
		/// </summary>
		public override ElementBase CloneElement ()
		{
			return this.CreateGraphicCopy(); // return the CT element created from the copy function
		} // CreateObjectCopy
	} // class 
} // namespace
