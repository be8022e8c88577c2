using System;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
using System.Globalization;
using System.Xml;
using System.IO;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
    /// <summary>
    /// 
    ///             This element specifies one animation value which is used in a value based animation
    ///             involving two or more values. An example are motion paths where an animation value is
    ///             specified per point in the motion path as opposed to just the start and end point.
    ///           
    /// 
    /// </summary>
    internal partial class TimeCondition2 : ElementBase {
        /// <summary>
        /// Constructor
        /// </summary>
        public TimeCondition2() {
        }
        

        // Create a new instance with a reader to initialize it
        public TimeCondition2(XmlReader reader) : base(reader) {
            // Absent or empty attributes keep their defaults and leave the Specified flags false.
            String constructorAttrVal = null;
            constructorAttrVal = reader.GetAttribute("tm", "");
            if (constructorAttrVal != null) {
                if (constructorAttrVal.Length > 0) {
                    // Convert.ToString of a string returns it unchanged; the time is kept as text,
                    // so values such as "indefinite" need no parsing.
                    this.time = Convert.ToString(constructorAttrVal, CultureInfo.InvariantCulture);
                    this.timeSpecified = true;
                }
            }
            constructorAttrVal = reader.GetAttribute("fmla", "");
            if (constructorAttrVal != null) {
                if (constructorAttrVal.Length > 0) {
                    this.formula = Convert.ToString(constructorAttrVal, CultureInfo.InvariantCulture);
                    this.formulaSpecified = true;
                }
            }
            
            // After Skip the reader already sits on the next node, so the loop does not Read again
            // in that pass.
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
                    else if (reader.LocalName == "val")
                    {
                        // The subtree reader keeps the child parser inside the val element; the
                        // first Read moves it onto that element.
                        XmlReader valReader = reader.ReadSubtree();
                        valReader.Read();
                        // Only the last val element read is kept.
                        this.value = new presentationml.Edition2006.main.ValueChoice(valReader);
                    }
                }
            }
        }
        

        /// <summary>
        /// Property initializers (C-style initialization)
        /// </summary>
        ///<remarks>The string passed to Convert statement should be set
        ///         to the default value as defined in Schema</remarks>
        protected override void ResetState() {
            // These defaults must match the ones compared in WriteAttributes, or default values
            // would be written.
            this.time = Convert.ToString("indefinite", CultureInfo.InvariantCulture);
            this.formula = Convert.ToString("", CultureInfo.InvariantCulture);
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
            // The time is written when it is not "indefinite" or when it came from the input, so
            // an explicit tm="indefinite" is kept.
            if (this.time != Convert.ToString("indefinite", CultureInfo.InvariantCulture) || this.timeSpecified)
            {
                writer.Write(" tm=\"");
                ElementBase.WriteValue(writer, time);
                writer.Write("\"");
            }
            // An empty formula is the default and is left out unless it was read from the input.
            if (this.formula != Convert.ToString("", CultureInfo.InvariantCulture) || this.formulaSpecified)
            {
                writer.Write(" fmla=\"");
                ElementBase.WriteValue(writer, formula);
                writer.Write("\"");
            }
         }
        
        /// <summary>
        /// Writes serialization of class's subelements.
        /// </summary>
        /// <param name="writer">TextWriter to write serialization to</param>
        /// <param name="context">context of the parent element, if any</param>
        public override void WriteChildren(System.IO.TextWriter writer, WriteContext context) {
            this.WriteChildElements(writer, context);
        }
        
        // Writes inner serialization of this class
        public void WriteChildElements(System.IO.TextWriter writer, WriteContext context) {
            // The newline is written even when there is no value child.
            writer.Write('\n');
            if (this.value != null)
            {
                this.value.Write(writer, "val", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }


    /// <summary>
    /// Creates a copy of this object
    /// </summary>
    /// <returns>Copy of this object</returns>
    public presentationml.Edition2006.main.TimeCondition2 CloneCondition() {
            presentationml.Edition2006.main.TimeCondition2 newObj = new presentationml.Edition2006.main.TimeCondition2();
            newObj.time = this.time;
            newObj.timeSpecified = this.timeSpecified;
            newObj.formula = this.formula;
            newObj.formulaSpecified = this.formulaSpecified;
            // The value is copied through CopyValue so the clone does not share it with this
            // element.
            newObj.value = this.value == null ? null : this.value.CopyValue();  
            return newObj;
        }

    public override ElementBase CloneElement()
    {
        return this.CloneCondition();
    }
     
    } // TimeCondition2
} //presentationml.Edition2006.main
