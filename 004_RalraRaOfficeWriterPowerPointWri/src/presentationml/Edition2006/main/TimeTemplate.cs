using System;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
using System.Globalization;
using System.Xml;
using System.IO;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
    internal partial class TimeTemplate : ElementBase {
        /// <summary>
        /// Constructor
        /// </summary>
        public TimeTemplate() {
        }
        

        // Create a new instance with a reader to initialize it
        public TimeTemplate(XmlReader reader) : base(reader) {
            // An attribute that is absent or empty leaves the level at whatever the base
            // constructor set and leaves levelSpecified false, so writing can still drop it as a
            // default.
            String constructorAttrVal = null;
            constructorAttrVal = reader.GetAttribute("lvl", "");
            if (constructorAttrVal != null) {
                if (constructorAttrVal.Length > 0) {
                    // Convert.ToUInt32 throws on a negative, non-numeric or too-large value such
                    // as "4294967296", so a bad lvl attribute fails the whole parse.
                    this.level = Convert.ToUInt32(constructorAttrVal, CultureInfo.InvariantCulture);
                    this.levelSpecified = true;
                }
            }
            
            // When an ignorable element was skipped, Skip has already moved the reader to the next
            // node, so Read must not run again or that node would be lost.
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                {
                    reader.Read();
                }
                skipped = false;
                // Only element nodes are examined; text, whitespace and end tags are passed over
                // by the next Read.
                if (reader.NodeType == XmlNodeType.Element) {
                    skipped = this.ProcessElement(reader);
                    if (skipped)
                    {
                        // skip ignorable element
                        reader.Skip();
                    }
                    else if (reader.LocalName == "tnLst")
                    {
                        // ReadSubtree confines the child parser to the tnLst element, and the
                        // first Read positions it on that element so its constructor sees the
                        // attributes.
                        XmlReader tnLstReader = reader.ReadSubtree();
                        tnLstReader.Read();
                        // A second tnLst replaces the first; only the last one read is kept.
                        this.timeNodeList = new presentationml.Edition2006.main.AnimationChildList(tnLstReader);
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
            // The zero here must match the default tested in WriteAttributes, or a default level
            // would be written out.
            this.level = Convert.ToUInt32("0", CultureInfo.InvariantCulture);
        }
        
        // Element property initializer
        protected override void InitializeState() {
            this.timeNodeList = new presentationml.Edition2006.main.AnimationChildList();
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
            // The level is written when it differs from zero or was present in the input, so an
            // explicit lvl="0" survives a round trip.
            if (this.level != Convert.ToUInt32("0", CultureInfo.InvariantCulture) || this.levelSpecified)
            {
                writer.Write(" lvl=\"");
                ElementBase.WriteValue(writer, level);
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
            // The newline goes out even when there is no list, so output always carries it after
            // the start tag.
            writer.Write('\n');
            if (this.timeNodeList != null)
            {
                this.timeNodeList.Write(writer, "tnLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }


    /// <summary>
    /// Creates a copy of this object
    /// </summary>
    /// <returns>Copy of this object</returns>
    public presentationml.Edition2006.main.TimeTemplate CloneTemplate() {
            presentationml.Edition2006.main.TimeTemplate newObj = new presentationml.Edition2006.main.TimeTemplate();
            newObj.level = this.level;
            newObj.levelSpecified = this.levelSpecified;
            // The list is deep-copied so edits to the clone do not reach this template.
            newObj.timeNodeList = this.timeNodeList == null ? null : this.timeNodeList.CloneChildren();  
            return newObj;
        }

    public override ElementBase CloneElement()
    {
        return this.CloneTemplate();
    }
     
    } // TimeTemplate
} //presentationml.Edition2006.main
