/*
 * Holds an unsigned 64-bit number read from element text and writes it back under the
 * docPropsVTypes namespace. Parsing happens once, in the reader constructor. After that, the loop
 * passes later element nodes to ProcessElement until the reader reaches end of input. Writing
 * emits longValue as the element's only content, and cloning goes through CopyValue.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes {
    using System;
    using System.IO;
    using System.Web;
    using System.Xml;
    using System.Xml.Schema;
    using System.Linq;
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;

    internal partial class UnsignedLongValue : ElementBase
    {
        public UnsignedLongValue()
        {
        }
        public UnsignedLongValue(XmlReader reader) : base(reader)
        {
		   // The inner XML is HTML-decoded before conversion, so an escaped entity is turned into
		   // plain text first. The invariant culture keeps parsing independent of locale. A value
		   // past 18446744073709551615 throws OverflowException, and empty text throws
		   // FormatException.
		   longValue = Convert.ToUInt64(HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture); 
          bool handled = false;
          // The loop condition is the reader's EOF, not the end of this element, so it keeps
          // reading until the input is exhausted.
          while (!reader.EOF)
          {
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
		WriteValue(writer, longValue); 
        }        
        
	 	public UnsignedLongValue CopyValue()
        {
            // Built through the parameterless constructor, so no reader is consumed and only
            // longValue is copied.
            UnsignedLongValue result = new UnsignedLongValue();
            result.longValue = this.longValue; 
            return result;
        }   
		
		public override ElementBase CloneElement()
        {
            return CopyValue();
        }
		
    }
}
