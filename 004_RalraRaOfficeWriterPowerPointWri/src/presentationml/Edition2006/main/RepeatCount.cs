using System;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
using System.Globalization;
using System.Xml;
using System.IO;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
    internal partial class RepeatCount : ElementBase {
        /// <summary>
        /// Constructor
        /// </summary>
        public RepeatCount() {
        }
        

        // Create a new instance with a reader to initialize it
        public RepeatCount(XmlReader reader) : base(reader) {
            // An empty or absent val attribute leaves the value as the base set it and
            // valueSpecified false.
            String constructorAttrVal = null;
            constructorAttrVal = reader.GetAttribute("val", "");
            if (constructorAttrVal != null) {
                if (constructorAttrVal.Length > 0) {
                    // Convert.ToUInt32 throws on negative, non-numeric or overflowing text, which
                    // aborts the parse.
                    this.value = Convert.ToUInt32(constructorAttrVal, CultureInfo.InvariantCulture);
                    this.valueSpecified = true;
                }
            }
            
            // This element has no known children; the loop only moves the reader past its content,
            // skipping ignorable elements without an extra Read.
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
            // The val attribute is always written, even when it was not read, because no default
            // is defined here.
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
    public presentationml.Edition2006.main.RepeatCount CloneRepeatCount() {
            // Only value types are copied, so the clone shares nothing with this object.
            presentationml.Edition2006.main.RepeatCount newObj = new presentationml.Edition2006.main.RepeatCount();
            newObj.value = this.value;
            newObj.valueSpecified = this.valueSpecified;
            return newObj;
        }

    public override ElementBase CloneElement()
    {
        return this.CloneRepeatCount();
    }
     
    } // RepeatCount
} //presentationml.Edition2006.main
