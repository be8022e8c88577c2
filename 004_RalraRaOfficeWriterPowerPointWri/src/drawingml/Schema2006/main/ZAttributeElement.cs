/*
 * Models a DrawingML element whose only data is an optional string attribute "z", read from an
 * XmlReader and written to a TextWriter under the DrawingML 2006 main namespace. The reading
 * constructor captures the attribute, then walks the reader, handing each element node to
 * ProcessElement and skipping those it flags. When writing, the attribute appears only if its
 * value differs from "0" or it was present in the parsed input. The explicit interface members
 * forward to the public overrides, and Duplicate backs both cloning methods.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main
{
    using RalraRa.OfficeWriter.PowerPointWriter.Parser;
    using System.IO;
    using System.Xml;
    using System;
    using System.Xml.Serialization;
    
    internal class ZAttributeElement : ElementBase, IDeepCopyable, IElementWriter
    {
        private string zValue;
        private bool zSpecified;
        
        public ZAttributeElement()
        {
        }
        public ZAttributeElement(System.Xml.XmlReader reader) : 
                base(reader)
        {
            string dirty_attr = reader.GetAttribute("z", "");
            // An empty attribute counts as absent: zSpecified stays false and zValue is not
            // assigned here.
            if ((dirty_attr != null))
            {
                if ((dirty_attr.Length > 0))
                {
                    this.zValue = System.Convert.ToString(dirty_attr, System.Globalization.CultureInfo.InvariantCulture);
                    this.zSpecified = true;
                }
            }

            // skip any unrecognized child elements
            System.Xml.XmlReader current = reader;
            // After Skip the reader already rests on the next node, so this flag stops the next
            // pass from calling Read and stepping over that node.
            bool skipped = false;
            while (!current.EOF)
            {
                if (!skipped)
                {
                    current.Read();
                }
                skipped = false;
                if ((current.NodeType == System.Xml.XmlNodeType.Element))
                {
                    skipped = this.ProcessElement(current);
                    if (skipped)
                    {
                        current.Skip();
                    }
                }
            }
        }
        
        protected override void ResetState()
        {
            // "0" is the default that WriteAttributes leaves out unless the attribute was present
            // in the parsed input.
            this.zValue = System.Convert.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        public string Value
        {
            get
            {
                return this.zValue;
            }
            set
            {
                // The setter leaves zSpecified unchanged, so setting "0" here on a new instance
                // writes no attribute.
                this.zValue = value;
            }
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }
        
        void IElementWriter.WriteElement(System.IO.TextWriter writer, string sNamespace, WriteContext context, bool flag)
        {
            // The interface's second argument is passed on as the element name.
            this.WriteElement(writer, sNamespace, context, flag);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, WriteContext context)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        
        void IElementWriter.WriteElement(System.IO.TextWriter writer, string sNamespace, WriteContext context)
        {
            this.WriteElement(writer, sNamespace, context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
            // Examples: "0" with zSpecified false writes nothing; "0" parsed from z="0" writes
            // z="0"; "5" set through Value writes z="5".
            if ((this.zValue != System.Convert.ToString("0", System.Globalization.CultureInfo.InvariantCulture)) || this.zSpecified)
            {
                writer.Write(" z=\"");
                ElementBase.WriteValue(writer, this.zValue);
                writer.Write("\"");
            }
        }
        
        void IElementWriter.WriteAttributes(System.IO.TextWriter writer)
        {
            this.WriteAttributes(writer);
        }
        
        /// <summary>
        /// This element writes nothing between its tags.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context)
        {
        }
        
        void IElementWriter.WriteChildren(System.IO.TextWriter writer, WriteContext context)
        {
            this.WriteChildren(writer, context);
        }
        
        public ZAttributeElement Duplicate()
        {
            // Copying both fields gives the copy the same attribute output as the source.
            ZAttributeElement copy = new ZAttributeElement();
            copy.zValue = this.zValue;
            copy.zSpecified = this.zSpecified;
            return copy;
        }
        
        public IDeepCopyable Clone()
        {
            return this.Duplicate();
        }
        
        public override ElementBase CloneElement()
        {
            return this.Duplicate();
        }
    }
}
