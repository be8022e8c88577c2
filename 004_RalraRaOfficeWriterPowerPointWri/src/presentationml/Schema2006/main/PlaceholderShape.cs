namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    internal partial class PlaceholderShape : ElementBase
    {
        public PlaceholderShape()
        {
        }
        
        /// <summary>
        /// Each attribute is parsed only when present and non-empty; an empty attribute leaves the
        /// default in place and its "seen" flag false.
        /// </summary>
        public PlaceholderShape(System.Xml.XmlReader reader) : base(reader)
        {
            string value = reader.GetAttribute("type", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    this.ud = PlaceholderTypeValue.Parse(value);
                    this.ue = true;
                }
            }
            value = reader.GetAttribute("orient", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    this.uf = PlaceholderOrientationValue.Parse(value);
                    this.ug = true;
                }
            }
            value = reader.GetAttribute("sz", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    this.uh = GroupFill.Parse(value);
                    this.ui = true;
                }
            }
            value = reader.GetAttribute("idx", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    // idx is parsed as an unsigned 32-bit number with invariant culture; a
                    // negative, non-numeric or too-large value throws here and stops construction.
                    this.uj = System.Convert.ToUInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                    this.ᜃ = true;
                }
            }
            value = reader.GetAttribute("hasCustomPrompt", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    this.uk = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
                    this.ᜄ = true;
                }
            }
            // Same read loop as the other elements: a child skipped after the base class claims it
            // leaves the reader on the next node, so no further Read is made that pass.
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
                if ((val.LocalName == "extLst"))
                {
                    System.Xml.XmlReader extLstReader = val.ReadSubtree();
                    extLstReader.Read();
                    // The "extLst" child is stored as a BuildOptions object, and a later "extLst"
                    // replaces an earlier one.
                    this.ul = new BuildOptions(extLstReader);
                    continue;
                }
            }
        }
        /// <summary>
        /// Defaults used both for new instances and for deciding which attributes must be written:
        /// idx defaults to 0 and hasCustomPrompt to off.
        /// </summary>
        protected override void ResetState()
        {
            this.ud = PlaceholderTypeValue.GetDefault();
            this.uf = PlaceholderOrientationValue.GetDefault();
            this.uh = GroupFill.GetDefault();
            this.uj = System.Convert.ToUInt32("0", System.Globalization.CultureInfo.InvariantCulture);
            this.uk = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
        }
        
        protected override void InitializeState()
        {
        }
        
        protected override void ClearState()
        {
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool flag)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context, flag);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string elementName, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteElementCore(writer, elementName, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        /// <summary>
        /// Each attribute is written if it differs from its default or was present in the source,
        /// so explicit default values read from a file survive a round trip.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
            if (PlaceholderTypeValue.NotEqual(this.ud, PlaceholderTypeValue.GetDefault()) || this.ue)
            {
                writer.Write(" type=\"");
                ElementBase.WriteValue(writer, (object)this.ud);
                writer.Write("\"");
            }
            if (PlaceholderOrientationValue.NotEqual(this.uf, PlaceholderOrientationValue.GetDefault()) || this.ug)
            {
                writer.Write(" orient=\"");
                ElementBase.WriteValue(writer, (object)this.uf);
                writer.Write("\"");
            }
            if (GroupFill.NotEqual(this.uh, GroupFill.GetDefault()) || this.ui)
            {
                writer.Write(" sz=\"");
                ElementBase.WriteValue(writer, (object)this.uh);
                writer.Write("\"");
            }
            // Example: idx="0" read from a file sets the seen flag and is written again; an
            // instance built in code with idx 0 writes no idx attribute.
            if ((this.uj != System.Convert.ToUInt32("0", System.Globalization.CultureInfo.InvariantCulture)) || this.ᜃ)
            {
                writer.Write(" idx=\"");
                ElementBase.WriteValue(writer, (object)this.uj);
                writer.Write("\"");
            }
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.uk, RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.ᜄ)
            {
                writer.Write(" hasCustomPrompt=\"");
                ElementBase.WriteValue(writer, (object)this.uk);
                writer.Write("\"");
            }
        }
        
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteExtLst(writer, context);
        }
        public void WriteExtLst(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((this.ul != null))
            {
                this.ul.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// All attribute values and their "seen" flags are copied together, so the copy writes the
        /// same attributes; only the extension list gets a new object.
        /// </summary>
        public PlaceholderShape CloneDeep()
        {
            PlaceholderShape copy = new PlaceholderShape();
            copy.ud = this.ud;
            copy.ue = this.ue;
            copy.uf = this.uf;
            copy.ug = this.ug;
            copy.uh = this.uh;
            copy.ui = this.ui;
            copy.uj = this.uj;
            copy.ᜃ = this.ᜃ;
            copy.uk = this.uk;
            copy.ᜄ = this.ᜄ;
            copy.ul = ((this.ul == null) 
                            ? null
                            : this.ul.Duplicate());
            return copy;
        }
        public override ElementBase CloneElement()
        {
            return this.CloneDeep();
        }
    }
}
