namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    internal partial class MediaReference : ElementBase
    {
        public MediaReference()
        {
        }
        
        public MediaReference(System.Xml.XmlReader reader) : base(reader)
        {
            string value = reader.GetAttribute("isPhoto", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    this.tq = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
                    this.tr = true;
                }
            }
            value = reader.GetAttribute("userDrawn", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    this.ts = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
                    this.tt = true;
                }
            }
            // The loop reads the element's own start tag first, then walks forward; a child
            // consumed with Skip leaves the reader already on the next node, so the next pass must
            // not call Read again.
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
                // The base class gets first chance at each child element; when it claims one, the
                // element is skipped whole and no local name below is tested.
                advanced = this.ProcessElement(val);
                if (advanced)
                {
                    val.Skip();
                    continue;
                }
                if ((val.LocalName == "ph"))
                {
                    // Each child is parsed from its own subtree reader, so a child constructor
                    // cannot read past the end of that child; the extra Read moves onto the
                    // child's start tag.
                    System.Xml.XmlReader placeholderReader = val.ReadSubtree();
                    placeholderReader.Read();
                    // A second "ph" element replaces the first one rather than being added.
                    this.tu = new PlaceholderShape(placeholderReader);
                    continue;
                }
                if ((val.LocalName == "audioCd"))
                {
                    System.Xml.XmlReader audioCdReader = val.ReadSubtree();
                    audioCdReader.Read();
                    this.tv = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AudioCdElement(audioCdReader);
                    // Only one media source is active at a time: uc records the kind of the last
                    // source element read, and if a file holds several, the last one decides which
                    // is written back.
                    this.uc = MediaReference.MediaKind.AudioCd;
                    continue;
                }
                if ((val.LocalName == "wavAudioFile"))
                {
                    System.Xml.XmlReader wavAudioReader = val.ReadSubtree();
                    wavAudioReader.Read();
                    this.tw = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmbeddedReference(wavAudioReader);
                    this.uc = MediaReference.MediaKind.WavAudioFile;
                    continue;
                }
                if ((val.LocalName == "audioFile"))
                {
                    System.Xml.XmlReader audioFileReader = val.ReadSubtree();
                    audioFileReader.Read();
                    this.tx = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AudioFileElement(audioFileReader);
                    this.uc = MediaReference.MediaKind.AudioFile;
                    continue;
                }
                if ((val.LocalName == "videoFile"))
                {
                    System.Xml.XmlReader videoFileReader = val.ReadSubtree();
                    videoFileReader.Read();
                    this.ty = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.VideoFileElement(videoFileReader);
                    this.uc = MediaReference.MediaKind.VideoFile;
                    continue;
                }
                if ((val.LocalName == "quickTimeFile"))
                {
                    System.Xml.XmlReader quickTimeReader = val.ReadSubtree();
                    quickTimeReader.Read();
                    this.tz = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.QuickTimeFileElement(quickTimeReader);
                    this.uc = MediaReference.MediaKind.QuickTimeFile;
                    continue;
                }
                if ((val.LocalName == "custDataLst"))
                {
                    System.Xml.XmlReader custDataReader = val.ReadSubtree();
                    custDataReader.Read();
                    this.ua = new CustomerDataList(custDataReader);
                    continue;
                }
                if ((val.LocalName == "extLst"))
                {
                    System.Xml.XmlReader extLstReader = val.ReadSubtree();
                    extLstReader.Read();
                    this.ub = new ExtensionList(extLstReader);
                    continue;
                }
            }
        }
        /// <summary>
        /// Both flags default to off; the matching "seen" flags tr and tt are left alone here.
        /// </summary>
        protected override void ResetState()
        {
            this.tq = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
            this.ts = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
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
        
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
            // isPhoto is written when it differs from the default or was present in the source, so
            // an explicit "false" read from a file is kept on output.
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.tq, RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.tr)
            {
                writer.Write(" isPhoto=\"");
                ElementBase.WriteValue(writer, (object)this.tq);
                writer.Write("\"");
            }
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.ts, RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.tt)
            {
                writer.Write(" userDrawn=\"");
                ElementBase.WriteValue(writer, (object)this.ts);
                writer.Write("\"");
            }
        }
        
        /// <summary>
        /// Children are written in a fixed order: placeholder, one media source, customer data,
        /// then extensions; changing this order changes the element layout in the output.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WritePlaceholder(writer, context);
            this.WriteAudioCd(writer, context);
            this.WriteWavAudioFile(writer, context);
            this.WriteAudioFile(writer, context);
            this.WriteVideoFile(writer, context);
            this.WriteQuickTimeFile(writer, context);
            this.WriteCustDataList(writer, context);
            this.WriteExtLst(writer, context);
        }
        
        public void WritePlaceholder(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            // The newline is written even when there is no placeholder, so output always holds one
            // line break per child slot.
            writer.Write("\n");
            if ((this.tu != null))
            {
                this.tu.Write(writer, "ph", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        public void WriteAudioCd(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            // A source object that is set but not the current kind is never written; only the
            // branch matching uc produces output.
            if ((this.uc == MediaReference.MediaKind.AudioCd))
            {
                writer.Write("\n");
                if ((this.tv != null))
                {
                    this.tv.Write(writer, "audioCd", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        public void WriteWavAudioFile(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            if ((this.uc == MediaReference.MediaKind.WavAudioFile))
            {
                writer.Write("\n");
                if ((this.tw != null))
                {
                    this.tw.Write(writer, "wavAudioFile", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        public void WriteAudioFile(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            if ((this.uc == MediaReference.MediaKind.AudioFile))
            {
                writer.Write("\n");
                if ((this.tx != null))
                {
                    this.tx.Write(writer, "audioFile", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        public void WriteVideoFile(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            if ((this.uc == MediaReference.MediaKind.VideoFile))
            {
                writer.Write("\n");
                if ((this.ty != null))
                {
                    this.ty.Write(writer, "videoFile", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        public void WriteQuickTimeFile(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            if ((this.uc == MediaReference.MediaKind.QuickTimeFile))
            {
                writer.Write("\n");
                if ((this.tz != null))
                {
                    this.tz.Write(writer, "quickTimeFile", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        public void WriteCustDataList(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((this.ua != null))
            {
                this.ua.Write(writer, "custDataLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        public void WriteExtLst(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((this.ub != null))
            {
                this.ub.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Child elements are copied through their own clone methods, so the copy shares no child
        /// objects with this instance; the flag and kind fields are copied as values.
        /// </summary>
        public MediaReference CloneMedia()
        {
            MediaReference copy = new MediaReference();
            copy.tq = this.tq;
            copy.tr = this.tr;
            copy.ts = this.ts;
            copy.tt = this.tt;
            copy.tu = ((this.tu == null) 
                            ? null
                            : this.tu.CloneDeep());
            copy.tv = ((this.tv == null) 
                            ? null
                            : this.tv.CloneTyped());
            copy.tw = ((this.tw == null) 
                            ? null
                            : this.tw.CreateCopy());
            copy.tx = ((this.tx == null) 
                            ? null
                            : this.tx.CloneTyped());
            copy.ty = ((this.ty == null) 
                            ? null
                            : this.ty.CloneTyped());
            copy.tz = ((this.tz == null) 
                            ? null
                            : this.tz.CloneTyped());
            copy.ua = ((this.ua == null) 
                            ? null
                            : this.ua.CloneCustomerDataList());
            copy.ub = ((this.ub == null) 
                            ? null
                            : this.ub.CloneExtensionList());
            // The active-kind marker is copied unchanged, so the copy writes the same media source
            // as the original.
            copy.uc = this.uc;
            return copy;
        }
        
        public override ElementBase CloneElement()
        {
            return this.CloneMedia();
        }
    }
}
