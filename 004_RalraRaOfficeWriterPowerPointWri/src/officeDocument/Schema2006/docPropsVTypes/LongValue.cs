/*
 * Holds one 64-bit integer in the docPropsVTypes namespace, parsed from the element's decoded text
 * when built from a reader and written back as content by WriteChildren. CloneValue and
 * CloneElement give a separate instance carrying the same longContent.
 */
using System;
using System.IO;
using System.Xml;
using System.Globalization;
using System.Web;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument.Schema2006.docPropsVTypes
{
    internal partial class LongValue : ElementBase
    {

        public LongValue()
        {
        }

        public LongValue(System.Xml.XmlReader reader) : 
                base(reader)
        {
            // With the invariant culture, "9000000000" parses to 9000000000, which would overflow
            // an int but fits a long; text past long.MaxValue throws OverflowException and
            // non-numeric text throws FormatException.
            longContent = System.Convert.ToInt64(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
            System.Xml.XmlReader localreader = reader;
            bool isRead = false;
            // After ReadInnerXml the reader already sits beyond the element, so this loop walks
            // the rest of the input until EOF.
            while (!localreader.EOF)
            {
                // The Read is left out when the previous pass called Skip, which has already
                // advanced the reader.
                if ((isRead == false))
                {
                    localreader.Read();
                }
                isRead = false;
                if ((localreader.NodeType != System.Xml.XmlNodeType.Element))
                {
                    continue;
                }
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
        
        /// <summary>
        /// Both overloads pass the same namespace URI; this one forwards declareNamespaces to
        /// WriteElementCore, the other calls Write.
        /// </summary>
        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context, declareNamespaces);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.Write(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes", context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
        }
        
        /// <summary>
        /// The long is boxed for WriteValue.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            WriteValue(writer, (object)this.longContent);
        }

        public LongValue CloneValue()
        {
            LongValue myCollection = new LongValue();
            myCollection.longContent = this.longContent;
            return myCollection;
        }

        public override ElementBase CloneElement()
        {
            return CloneValue();
        }
    }
}
