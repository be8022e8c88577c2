/*
 * Reads and writes a PresentationML placeholder element with five optional attributes (type,
 * orient, sz, idx, hasCustomPrompt) and an optional extLst child held as a BuildOptions object.
 * MediaReference constructs this class for its ph child, and parsing follows the same pattern:
 * each non-empty attribute is parsed and its Specified flag set, then child elements are scanned
 * until the reader hits EOF. WriteAttributes writes an attribute when it differs from the default
 * set in ResetState or was given in the input. CloneDeep copies every attribute and flag and
 * duplicates extLst.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    internal partial class PlaceholderShape : ElementBase
    {
        public PlaceholderShape()
        {
        }
        
        public PlaceholderShape(System.Xml.XmlReader reader) : base(reader)
        {
            string value = reader.GetAttribute("type", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    this.type = PlaceholderTypeValue.Parse(value);
                    this.typeSpecified = true;
                }
            }
            value = reader.GetAttribute("orient", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    this.orient = PlaceholderOrientationValue.Parse(value);
                    this.orientSpecified = true;
                }
            }
            value = reader.GetAttribute("sz", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    this.sz = GroupFill.Parse(value);
                    this.szSpecified = true;
                }
            }
            value = reader.GetAttribute("idx", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    // Convert.ToUInt32 with the invariant culture accepts only an unsigned decimal
                    // number. Text such as "-1" or "5000000000" throws OverflowException and "abc"
                    // throws FormatException, and either exception propagates out of this
                    // constructor.
                    this.idx = System.Convert.ToUInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                    this.idxSpecified = true;
                }
            }
            value = reader.GetAttribute("hasCustomPrompt", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    this.hasCustomPrompt = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
                    this.hasCustomPromptSpecified = true;
                }
            }
            System.Xml.XmlReader val = reader;
            bool advanced = false;
            while (!val.EOF)
            {
                if (!advanced)
                {
                    val.Read();
                }
                advanced = false;
                if ((val.NodeType != System.Xml.XmlNodeType.Element))
                {
                    continue;
                }
                advanced = this.ProcessElement(val);
                if (advanced)
                {
                    val.Skip();
                    continue;
                }
                // An element that is neither extLst nor claimed by ProcessElement is not stored;
                // the loop's next Read just moves on from it.
                if ((val.LocalName == "extLst"))
                {
                    System.Xml.XmlReader extLstReader = val.ReadSubtree();
                    extLstReader.Read();
                    this.extLst = new BuildOptions(extLstReader);
                    continue;
                }
            }
        }
        /// <summary>
        /// These defaults are the same values WriteAttributes compares against, so a field left at
        /// its reset value is omitted on write unless its Specified flag is set.
        /// </summary>
        protected override void ResetState()
        {
            this.type = PlaceholderTypeValue.GetDefault();
            this.orient = PlaceholderOrientationValue.GetDefault();
            this.sz = GroupFill.GetDefault();
            this.idx = System.Convert.ToUInt32("0", System.Globalization.CultureInfo.InvariantCulture);
            this.hasCustomPrompt = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
        }
        
        protected override void InitializeState()
        {
        }
        
        protected override void ClearState()
        {
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
            if (PlaceholderTypeValue.NotEqual(this.type, PlaceholderTypeValue.GetDefault()) || this.typeSpecified)
            {
                writer.Write(" type=\"");
                ElementBase.WriteValue(writer, (object)this.type);
                writer.Write("\"");
            }
            if (PlaceholderOrientationValue.NotEqual(this.orient, PlaceholderOrientationValue.GetDefault()) || this.orientSpecified)
            {
                writer.Write(" orient=\"");
                ElementBase.WriteValue(writer, (object)this.orient);
                writer.Write("\"");
            }
            if (GroupFill.NotEqual(this.sz, GroupFill.GetDefault()) || this.szSpecified)
            {
                writer.Write(" sz=\"");
                ElementBase.WriteValue(writer, (object)this.sz);
                writer.Write("\"");
            }
            // Example: idx read from idx="3" is written back as idx="3". An idx left at 0 with
            // idxSpecified false produces no attribute, while an explicit idx="0" in the input is
            // kept because idxSpecified is true.
            if ((this.idx != System.Convert.ToUInt32("0", System.Globalization.CultureInfo.InvariantCulture)) || this.idxSpecified)
            {
                writer.Write(" idx=\"");
                ElementBase.WriteValue(writer, (object)this.idx);
                writer.Write("\"");
            }
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.hasCustomPrompt, RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.hasCustomPromptSpecified)
            {
                writer.Write(" hasCustomPrompt=\"");
                ElementBase.WriteValue(writer, (object)this.hasCustomPrompt);
                writer.Write("\"");
            }
        }
        
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteExtLst(writer, context);
        }
        public void WriteExtLst(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            // A line break is written whether or not extLst is set, matching the other child
            // writers in MediaReference.
            writer.Write("\n");
            if ((this.extLst != null))
            {
                this.extLst.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Attribute values and their Specified flags are assigned directly onto a fresh instance.
        /// Only extLst is copied through a method of its own, Duplicate, and a null extLst stays
        /// null.
        /// </summary>
        public PlaceholderShape CloneDeep()
        {
            PlaceholderShape copy = new PlaceholderShape();
            copy.type = this.type;
            copy.typeSpecified = this.typeSpecified;
            copy.orient = this.orient;
            copy.orientSpecified = this.orientSpecified;
            copy.sz = this.sz;
            copy.szSpecified = this.szSpecified;
            copy.idx = this.idx;
            copy.idxSpecified = this.idxSpecified;
            copy.hasCustomPrompt = this.hasCustomPrompt;
            copy.hasCustomPromptSpecified = this.hasCustomPromptSpecified;
            copy.extLst = ((this.extLst == null) 
                            ? null
                            : this.extLst.Duplicate());
            return copy;
        }
        /// <summary>
        /// Gives callers that hold an ElementBase the same result as CloneDeep.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return this.CloneDeep();
        }
    }
}
