/*
 * Holds an unsigned 16-bit number parsed from an element's text and serialises it in the
 * docPropsVTypes namespace. Construction from a reader converts the content, then walks the
 * remaining nodes, giving each element to ProcessElement and skipping it when handled.
 * WriteElement passes the fixed namespace to WriteElementCore, and WriteChildren supplies
 * shortValue as the content.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes {
    using System;
    using System.IO;
    using System.Web;
    using System.Xml;
    using System.Xml.Schema;
    using System.Linq;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;

    internal partial class UnsignedShortValue : ElementBase
    {
        public UnsignedShortValue()
        {
        }
        public UnsignedShortValue(XmlReader reader) : base(reader)
        {
		   // The range is 0 to 65535: "70000" throws OverflowException and "-1" also fails. Text
		   // like "&#49;2" decodes to "12" and yields 12.
		   shortValue = Convert.ToUInt16(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture); 
          bool handled = false;
          while (!reader.EOF)
          {
              // The handled flag stops a second advance after Skip, which has already positioned
              // the reader on the node following the skipped element.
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
		// There are no attributes or child elements to write; the number alone forms the element's
		// text.
		WriteValue(writer, shortValue); 
        }        
        
	 	public UnsignedShortValue CopyValue()
        {
            // The copy bypasses parsing and shares no reader state; only shortValue is
            // transferred.
            UnsignedShortValue result = new UnsignedShortValue();
            result.shortValue = this.shortValue; 
            return result;
        }   
		
		public override ElementBase CloneElement()
        {
            return CopyValue();
        }
		
    }
}
