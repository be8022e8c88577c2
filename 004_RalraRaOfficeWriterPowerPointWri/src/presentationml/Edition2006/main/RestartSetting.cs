using System;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
using System.Xml;
using System.IO;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
    internal partial class RestartSetting : ElementBase {
        /// <summary>
        /// Constructor
        /// </summary>
        public RestartSetting() {
        }
        

        // Create a new instance with a reader to initialize it
        public RestartSetting(XmlReader reader) : base(reader) {
            // An absent or empty val attribute leaves the value unset and valueSpecified false.
            String constructorAttrVal = null;
            constructorAttrVal = reader.GetAttribute("val", "");
            if (constructorAttrVal != null) {
                if (constructorAttrVal.Length > 0) {
                    // The text is parsed with ColorHue.Parse; how it handles text it does not
                    // recognise is decided there.
                    this.value = ColorHue.Parse(constructorAttrVal);
                    this.valueSpecified = true;
                }
            }
            
            // The loop only consumes the element's content; after Skip the reader is already on
            // the next node, so no Read follows.
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                if (reader.NodeType == XmlNodeType.Element) {
                    skipped = this.ProcessElement(reader);
                    if (skipped)
                    {
                        // skip ignorable element
                        reader.Skip();
                    }
                }
            }
        }
        

        /// <summary>
        /// Property initializers (C-style initialization)
        /// </summary>
        protected override void ResetState() {
        }
        
        // Element property initializer
        protected override void InitializeState() {
        }
        
        // Choice element property initializer
        protected override void ClearState() {
        }
        
        /// <summary>
        /// Writes XML serialization of this class
        /// </summary>
        /// <param name="writer">TextWriter to write serialization to</param>
        /// <param name="name">element name for the serialized element</param>
        /// <param name="parentContext">context of the parent element, if any</param>
        /// <param name="includeIgnorable">whether to include ignorable namespace declarations</param>
        public override void WriteElement(System.IO.TextWriter writer, String name, WriteContext parentContext, Boolean includeIgnorable) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", parentContext, includeIgnorable);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, String name, WriteContext parentContext) {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", parentContext);
        }
        
        /// <summary>
        /// Writes serialization of class's attributes.
        /// </summary>
        /// <param name="writer">TextWriter to write serialization to</param>
        public override void WriteAttributes(System.IO.TextWriter writer) {
            // The val attribute is always written, whether or not it was read.
            writer.Write(" val=\"");
            ElementBase.WriteValue(writer, value);
            writer.Write("\"");
         }
        
        /// <summary>
        /// Writes serialization of class's subelements.
        /// </summary>
        /// <param name="writer">TextWriter to write serialization to</param>
        /// <param name="context">context of the parent element, if any</param>
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
            
        }


    /// <summary>
    /// Creates a copy of this object
    /// </summary>
    /// <returns>Copy of this object</returns>
    public presentationml.Edition2006.main.RestartSetting CloneRestartSetting() {
            // Value and flag are copied as they stand; no child elements exist to copy.
            presentationml.Edition2006.main.RestartSetting newObj = new presentationml.Edition2006.main.RestartSetting();
            newObj.value = this.value;
            newObj.valueSpecified = this.valueSpecified;
            return newObj;
        }

    public override ElementBase CloneElement()
    {
        return this.CloneRestartSetting();
    }
     
    } // RestartSetting
} //presentationml.Edition2006.main
