/*
 * Holds one 32-bit integer in the docPropsVTypes namespace: the reader constructor parses the
 * element's decoded text into intContent, WriteChildren writes it back, and CloneValue copies it.
 * Reading consumes the element first and then keeps walking the reader, passing later elements to
 * ProcessElement.
 */
using System;
using System.IO;
using System.Xml;
using System.Globalization;
using System.Web;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
    internal partial class IntValue : ElementBase
    {

        public IntValue()
        {
        }

        public IntValue(System.Xml.XmlReader reader) : 
                base(reader)
        {
            // Invariant-culture parsing turns "-42" into -42 on any machine; "2147483648" is one
            // past int.MaxValue and throws OverflowException, and "4.5" throws FormatException.
            intContent = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
            System.Xml.XmlReader localreader = reader;
            bool isRead = false;
            while (!localreader.EOF)
            {
                // A Read is left out right after a Skip, because Skip has already put the reader
                // on the next node.
                if ((isRead == false))
                {
                    localreader.Read();
                }
                isRead = false;
                if ((localreader.NodeType != System.Xml.XmlNodeType.Element))
                {
                    continue;
                }
                // An element ProcessElement declines is not skipped, so the following Read moves
                // into its children.
                if (!ProcessElement(localreader))
                {
                    continue;
                }
                localreader.Skip();
                isRead = true;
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
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context, declareNamespaces);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.Write(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
        }
        
        /// <summary>
        /// Writes no attributes; only the value is emitted, as content.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
        }
        
        /// <summary>
        /// The int is boxed for WriteValue, which produces the element's text.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            WriteValue(writer, (object)this.intContent);
        }

        /// <summary>
        /// The new instance gets only intContent.
        /// </summary>
        public IntValue CloneValue()
        {
            IntValue myCollection = new IntValue();
            myCollection.intContent = this.intContent;
            return myCollection;
        }

        public override ElementBase CloneElement()
        {
            return CloneValue();
        }
    }
}
