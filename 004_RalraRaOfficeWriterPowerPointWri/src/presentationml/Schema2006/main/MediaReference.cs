/*
 * Reads and writes a PresentationML media-reference element. The XmlReader constructor loads two
 * on/off attributes into fields, along with a placeholder, one media source, customer data and
 * extension children, and the Write methods emit them back out. Each attribute has a companion
 * Specified flag, set only when the file carried a non-empty value, and WriteAttributes uses it to
 * keep explicitly written defaults. mediaKind, set while reading, is the shared state that lets
 * the Write methods pick one of the five source fields. CloneMedia, also reached through
 * CloneElement, builds a copy by cloning each non-null child through that child's own clone
 * method.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    internal partial class MediaReference : ElementBase
    {
        public MediaReference()
        {
        }
        
        /// <summary>
        /// Expects a reader positioned on this element's start tag, as the child readers below are
        /// (ReadSubtree then Read). GetAttribute reads from the current node, and reaching EOF is
        /// taken as the end of this element.
        /// </summary>
        public MediaReference(System.Xml.XmlReader reader) : base(reader)
        {
            string value = reader.GetAttribute("isPhoto", "");
            // A missing attribute (null) and an empty one are treated alike: the field keeps its
            // current value and its Specified flag stays false.
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    this.isPhoto = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
                    this.isPhotoSpecified = true;
                }
            }
            value = reader.GetAttribute("userDrawn", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    this.userDrawn = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
                    this.userDrawnSpecified = true;
                }
            }
            System.Xml.XmlReader val = reader;
            // advanced records that Skip has already moved the reader past the current element.
            // The next pass must then not call Read again, or it would step over the following
            // sibling.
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
                // ProcessElement gives the base class first claim on each element. When it returns
                // true, the whole element is skipped and none of the name checks below see it.
                advanced = this.ProcessElement(val);
                if (advanced)
                {
                    val.Skip();
                    continue;
                }
                if ((val.LocalName == "ph"))
                {
                    // Each child gets its own subtree reader, moved onto its start tag by Read.
                    // The child constructor can then read attributes there and stop at the
                    // subtree's end without consuming this element's later siblings.
                    System.Xml.XmlReader placeholderReader = val.ReadSubtree();
                    placeholderReader.Read();
                    this.ph = new PlaceholderShape(placeholderReader);
                    continue;
                }
                if ((val.LocalName == "audioCd"))
                {
                    System.Xml.XmlReader audioCdReader = val.ReadSubtree();
                    audioCdReader.Read();
                    this.audioCd = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AudioCdElement(audioCdReader);
                    // Only one media source is active at a time: mediaKind records the kind of the last
                    // source element read, and if a file holds several, the last one decides which
                    // is written back.
                    this.mediaKind = MediaReference.MediaKind.AudioCd;
                    continue;
                }
                if ((val.LocalName == "wavAudioFile"))
                {
                    System.Xml.XmlReader wavAudioReader = val.ReadSubtree();
                    wavAudioReader.Read();
                    this.wavAudioFile = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.EmbeddedReference(wavAudioReader);
                    this.mediaKind = MediaReference.MediaKind.WavAudioFile;
                    continue;
                }
                if ((val.LocalName == "audioFile"))
                {
                    System.Xml.XmlReader audioFileReader = val.ReadSubtree();
                    audioFileReader.Read();
                    this.audioFile = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.AudioFileElement(audioFileReader);
                    this.mediaKind = MediaReference.MediaKind.AudioFile;
                    continue;
                }
                if ((val.LocalName == "videoFile"))
                {
                    System.Xml.XmlReader videoFileReader = val.ReadSubtree();
                    videoFileReader.Read();
                    this.videoFile = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.VideoFileElement(videoFileReader);
                    this.mediaKind = MediaReference.MediaKind.VideoFile;
                    continue;
                }
                if ((val.LocalName == "quickTimeFile"))
                {
                    System.Xml.XmlReader quickTimeReader = val.ReadSubtree();
                    quickTimeReader.Read();
                    this.quickTimeFile = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.QuickTimeFileElement(quickTimeReader);
                    this.mediaKind = MediaReference.MediaKind.QuickTimeFile;
                    continue;
                }
                // custDataLst and extLst sit outside the media choice, so reading them leaves
                // mediaKind as it was.
                if ((val.LocalName == "custDataLst"))
                {
                    System.Xml.XmlReader custDataReader = val.ReadSubtree();
                    custDataReader.Read();
                    this.custDataLst = new CustomerDataList(custDataReader);
                    continue;
                }
                if ((val.LocalName == "extLst"))
                {
                    System.Xml.XmlReader extLstReader = val.ReadSubtree();
                    extLstReader.Read();
                    this.extLst = new ExtensionList(extLstReader);
                    continue;
                }
            }
        }
        /// <summary>
        /// Both flags default to off; the matching "seen" flags isPhotoSpecified and userDrawnSpecified are left alone here.
        /// </summary>
        protected override void ResetState()
        {
            this.isPhoto = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
            this.userDrawn = RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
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
            // An attribute is written when its value differs from the "false" default or when the
            // input gave it. An isPhoto explicitly present in the file round-trips even if it
            // parses to the default, while an untouched default is left out.
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.isPhoto, RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.isPhotoSpecified)
            {
                writer.Write(" isPhoto=\"");
                ElementBase.WriteValue(writer, (object)this.isPhoto);
                writer.Write("\"");
            }
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.userDrawn, RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.userDrawnSpecified)
            {
                writer.Write(" userDrawn=\"");
                ElementBase.WriteValue(writer, (object)this.userDrawn);
                writer.Write("\"");
            }
        }
        
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            // The call order fixes the child order in the output, whatever order the children were
            // read in. Only the media writer whose kind matches mediaKind produces anything.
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
            // The newline is written even when ph is null, so an absent placeholder still leaves a
            // line break. The media-source writers emit theirs only when their kind is current.
            writer.Write("\n");
            if ((this.ph != null))
            {
                this.ph.Write(writer, "ph", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        public void WriteAudioCd(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            // A source object that is set but not the current kind is never written; only the
            // branch matching mediaKind produces output.
            if ((this.mediaKind == MediaReference.MediaKind.AudioCd))
            {
                writer.Write("\n");
                // Within the matching kind, a null audioCd still yields the newline but no
                // element.
                if ((this.audioCd != null))
                {
                    this.audioCd.Write(writer, "audioCd", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        public void WriteWavAudioFile(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            if ((this.mediaKind == MediaReference.MediaKind.WavAudioFile))
            {
                writer.Write("\n");
                if ((this.wavAudioFile != null))
                {
                    this.wavAudioFile.Write(writer, "wavAudioFile", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        public void WriteAudioFile(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            if ((this.mediaKind == MediaReference.MediaKind.AudioFile))
            {
                writer.Write("\n");
                if ((this.audioFile != null))
                {
                    this.audioFile.Write(writer, "audioFile", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        public void WriteVideoFile(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            if ((this.mediaKind == MediaReference.MediaKind.VideoFile))
            {
                writer.Write("\n");
                if ((this.videoFile != null))
                {
                    this.videoFile.Write(writer, "videoFile", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        public void WriteQuickTimeFile(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            if ((this.mediaKind == MediaReference.MediaKind.QuickTimeFile))
            {
                writer.Write("\n");
                if ((this.quickTimeFile != null))
                {
                    this.quickTimeFile.Write(writer, "quickTimeFile", "http://schemas.openxmlformats.org/drawingml/2006/main", context);
                }
            }
        }
        
        public void WriteCustDataList(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            // As with ph, the line break comes before the null check and is written
            // unconditionally.
            writer.Write("\n");
            if ((this.custDataLst != null))
            {
                this.custDataLst.Write(writer, "custDataLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        public void WriteExtLst(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((this.extLst != null))
            {
                this.extLst.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Creates the instance through the parameterless constructor and copies attributes and
        /// their Specified flags as they stand. Each child that is set is then cloned, and null
        /// ones stay null.
        /// </summary>
        public MediaReference CloneMedia()
        {
            MediaReference copy = new MediaReference();
            copy.isPhoto = this.isPhoto;
            copy.isPhotoSpecified = this.isPhotoSpecified;
            copy.userDrawn = this.userDrawn;
            copy.userDrawnSpecified = this.userDrawnSpecified;
            copy.ph = ((this.ph == null) 
                            ? null
                            : this.ph.CloneDeep());
            copy.audioCd = ((this.audioCd == null) 
                            ? null
                            : this.audioCd.CloneTyped());
            copy.wavAudioFile = ((this.wavAudioFile == null) 
                            ? null
                            : this.wavAudioFile.CreateCopy());
            copy.audioFile = ((this.audioFile == null) 
                            ? null
                            : this.audioFile.CloneTyped());
            copy.videoFile = ((this.videoFile == null) 
                            ? null
                            : this.videoFile.CloneTyped());
            copy.quickTimeFile = ((this.quickTimeFile == null) 
                            ? null
                            : this.quickTimeFile.CloneTyped());
            copy.custDataLst = ((this.custDataLst == null) 
                            ? null
                            : this.custDataLst.CloneCustomerDataList());
            copy.extLst = ((this.extLst == null) 
                            ? null
                            : this.extLst.CloneExtensionList());
            // mediaKind has to be carried over too; otherwise the copy's writers would test the
            // new instance's own mediaKind rather than the kind the original selected.
            copy.mediaKind = this.mediaKind;
            return copy;
        }
        
        /// <summary>
        /// Lets code holding only an ElementBase get a MediaReference copy without knowing the
        /// concrete type.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return this.CloneMedia();
        }
    }
}
