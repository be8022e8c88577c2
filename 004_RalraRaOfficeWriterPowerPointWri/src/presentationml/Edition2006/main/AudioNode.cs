using System;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main;
using System.Xml;
using System.IO;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main {
    /// <summary>
    /// 
    ///             This element specifies the sound to be played when the container node executes.
    ///           
    /// 
    /// </summary>
    internal partial class AudioNode : ElementBase {
        /// <summary>
        /// Constructor
        /// </summary>
        public AudioNode() {
        }
        

        // Create a new instance with a reader to initialize it
        public AudioNode(XmlReader reader) : base(reader) {
            // An absent or empty loop attribute keeps the default false and leaves loopSpecified
            // false.
            String constructorAttrVal = null;
            constructorAttrVal = reader.GetAttribute("loop", "");
            if (constructorAttrVal != null) {
                if (constructorAttrVal.Length > 0) {
                    this.loop = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(constructorAttrVal);
                    this.loopSpecified = true;
                }
            }
            
            // After Skip the reader already sits on the next node, so the next pass does not Read.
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
                    else if (reader.LocalName == "snd")
                    {
                        // The subtree reader keeps the sound parser inside snd; the first Read
                        // moves it onto that element.
                        XmlReader sndReader = reader.ReadSubtree();
                        sndReader.Read();
                        // Only the last snd element read is kept.
                        this.sound = new drawingml.Schema2006.main.EmbedReference(sndReader);
                    }
                }
            }
        }
        

        /// <summary>
        /// Property initializers (C-style initialization)
        /// </summary>
        protected override void ResetState() {
            // This default must agree with the value compared in WriteAttributes.
            this.loop = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
        }
        
        // Element property initializer
        protected override void InitializeState() {
            this.sound = new drawingml.Schema2006.main.EmbedReference();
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
            // loop is written when it is not false or when it came from the input, so an explicit
            // loop="false" survives a round trip.
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(loop, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || this.loopSpecified)
            {
                writer.Write(" loop=\"");
                ElementBase.WriteValue(writer, loop);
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
            // The newline is written even when there is no sound.
            writer.Write('\n');
            if (this.sound != null)
            {
                this.sound.Write(writer, "snd", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }


    /// <summary>
    /// Creates a copy of this object
    /// </summary>
    /// <returns>Copy of this object</returns>
    public presentationml.Edition2006.main.AudioNode CloneAudio() {
            presentationml.Edition2006.main.AudioNode newObj = new presentationml.Edition2006.main.AudioNode();
            newObj.loop = this.loop;
            newObj.loopSpecified = this.loopSpecified;
            // The sound reference is cloned so the copy does not share it with this node.
            newObj.sound = this.sound == null ? null : this.sound.CloneEmbedReference();  
            return newObj;
        }

    public override ElementBase CloneElement()
    {
        return this.CloneAudio();
    }
     
    } // AudioNode
} //presentationml.Edition2006.main
