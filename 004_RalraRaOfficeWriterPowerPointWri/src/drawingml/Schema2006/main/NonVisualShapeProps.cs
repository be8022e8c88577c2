/*
 * Reads and writes the non-visual shape properties element, which has an optional txBox boolean
 * attribute and optional spLocks and extLst children. The reader constructor takes the attribute
 * first. It then walks the child elements, building a ShapeLocks or an ExtensionList2 from each
 * matching child's subtree. Writing emits txBox when needed, then spLocks before extLst. Clone
 * copies the value and flag pair and clones each child that is present.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main {
    using System.Xml;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.IO;
    using System.Xml.Serialization;
    
    
    partial class NonVisualShapeProps : ElementBase
    {
        
        public NonVisualShapeProps()
        {
        }

        public NonVisualShapeProps(System.Xml.XmlReader reader) : 
                base(reader)
        {
            // Attributes are read while the reader is still on this element's start tag, before
            // the loop's first Read moves off it. An absent or empty txBox leaves TextBoxValue and
            // HasTextBox unchanged.
            string sTxBox = reader.GetAttribute("txBox", "");
            if ((sTxBox != null))
            {
                if ((sTxBox.Length > 0))
                {
                    TextBoxValue = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(sTxBox);
                    // HasTextBox marks that the attribute was present in the input, so
                    // WriteAttributes writes it back even when its value equals the false default.
                    HasTextBox = true;
                }
            }
            bool parsed = false;
            while (!reader.EOF)
            {
                if (!parsed)
                {
                    reader.Read();
                }
                parsed = false;
                if ((reader.NodeType != System.Xml.XmlNodeType.Element))
                {
                    continue;
                }
                // This is the same walk as in ExtensionList2: base-handled elements are skipped
                // whole, and parsed stops the next Read from passing over the node Skip landed on.
                parsed = this.ProcessElement(reader);
                if (parsed)
                {
                    reader.Skip();
                    continue;
                }
                // A second spLocks or extLst replaces the object built from the earlier one, so
                // only the last occurrence is kept.
                if ((reader.LocalName == "spLocks"))
                {
                    System.Xml.XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    SpLocks = new global::RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ShapeLocks(subReader);
                    continue;
                }
                if ((reader.LocalName == "extLst"))
                {
                    System.Xml.XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    ExtLst = new global::RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ExtensionList2(subReader);
                    continue;
                }
            }
        }
        
        /// <summary>
        /// Restores the default, a TextBoxValue equal to the parsed value of "false", which is the
        /// same value WriteAttributes compares against.
        /// </summary>
        protected override void ResetState()
        {
            this.TextBoxValue = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
        }
        
        protected override void InitializeState()
        {
        }
        
        protected override void ClearState()
        {
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string element, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(writer, element, "http://schemas.openxmlformats.org/drawingml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string element, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteElementCore(writer, element, "http://schemas.openxmlformats.org/drawingml/2006/main", context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
            // txBox is written when the value differs from false or when it was read from input.
            // For example, a parsed txBox="false" is still written back, while an untouched
            // default with HasTextBox false is omitted.
            if ((global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(this.TextBoxValue, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) 
                        || HasTextBox))
            {
                writer.Write(" txBox=\"");
                ElementBase.WriteValue(writer, this.TextBoxValue);
                writer.Write("\"");
            }
        }
        
        public override void WriteChildren(System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            // Children are written in the order spLocks then extLst, and each of the two writers
            // emits a newline first.
            this.WriteSpLocks(writer, context);
            this.WriteExtLst(writer, context);
        }
        
        public void WriteSpLocks(System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext collection)
        {
            // The newline is written before the null check, so an absent spLocks still produces an
            // empty line.
            writer.Write("\n");
            if ((this.SpLocks == null))
            {
                return;
            }
            this.SpLocks.Write(writer, "spLocks", "http://schemas.openxmlformats.org/drawingml/2006/main", collection);
        }
        
        public void WriteExtLst(System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext collection)
        {
            writer.Write("\n");
            if ((this.ExtLst == null))
            {
                return;
            }
            this.ExtLst.Write(writer, "extLst", "http://schemas.openxmlformats.org/drawingml/2006/main", collection);
        }
        
        /// <summary>
        /// Children are cloned through CloneShapeLocks and Clone rather than shared, and a null
        /// child stays null in the copy.
        /// </summary>
        public NonVisualShapeProps Clone()
        {
            NonVisualShapeProps ø = new NonVisualShapeProps();
            ø.TextBoxValue = this.TextBoxValue;
            ø.HasTextBox = this.HasTextBox;
            ø.SpLocks = ((this.SpLocks == null) 
                        ? null
                        : this.SpLocks.CloneShapeLocks());
            ø.ExtLst = ((this.ExtLst == null) 
                        ? null
                        : this.ExtLst.Clone());
            return ø;
        }
        
        public override ElementBase CloneElement()
        {
            return this.Clone();
        }
    }
}
