/*
 * Holds an unsigned 32-bit number taken from an element's text and writes it back as an element in
 * the docPropsVTypes namespace. The reader constructor decodes and converts the content, then
 * hands any later element nodes to ProcessElement. The write methods wrap intValue in the given
 * tag, and CopyValue and CloneElement carry over nothing but that number.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes {
    using System;
    using System.IO;
    using System.Web;
    using System.Xml;
    using System.Xml.Schema;
    using System.Linq;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;

    internal partial class UnsignedIntValue : ElementBase
    {
        public UnsignedIntValue()
        {
        }
        public UnsignedIntValue(XmlReader reader) : base(reader)
        {
		   // ReadInnerXml returns the element's content and moves the reader past the element.
		   // Decoded text "42" becomes 42, while empty or non-numeric text, or anything above
		   // 4294967295, makes Convert throw.
		   intValue = Convert.ToUInt32(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture); 
          bool handled = false;
          while (!reader.EOF)
          {
              // Skip has already moved the reader past a handled element, so Read runs only when
              // the previous node was not handled; otherwise a node would be stepped over.
              if (!handled)
              {
                  reader.Read();
              }
              handled = false;
              if (reader.NodeType != XmlNodeType.Element)
              {
                  continue;
              }
              handled = ProcessElement(reader);
              if (handled)
              {
                  reader.Skip();
              }
          }
        }
        protected override void ResetState() { }
        protected override void InitializeState() { }
        protected override void ClearState() { }
        public override void WriteElement(TextWriter writer, string tagName, WriteContext context, bool declareNamespaces)
        {
			 WriteElementCore(writer, tagName, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context, declareNamespaces); 
        } 

        public override void WriteElement(TextWriter writer, string tagName, WriteContext context)
        {
		 WriteElementCore(writer, tagName, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context); 
        } 

        public override void WriteAttributes(TextWriter writer)
        {
        } 

        public override void WriteChildren(TextWriter writer, WriteContext context) {
		WriteValue(writer, intValue); 
        }        
        
	 	public UnsignedIntValue CopyValue()
        {
            UnsignedIntValue result = new UnsignedIntValue();
            result.intValue = this.intValue; 
            return result;
        }   
		
		public override ElementBase CloneElement()
        {
            return CopyValue();
        }
		
    }
}
