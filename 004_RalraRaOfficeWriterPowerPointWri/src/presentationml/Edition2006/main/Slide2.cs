/*
 * Reads a PresentationML slide element and its common slide data (cSld) from an XmlReader, holds
 * them as typed fields and writes them back as XML text. Each reader constructor first takes its
 * attributes from the element the reader sits on. It then walks the child elements and gives each
 * known child its own subtree reader, so that child's constructor reads only its own element.
 * Writing goes through the base WriteElementCore with the presentationml main namespace:
 * WriteAttributes emits the attributes and WriteChildren emits the children in a fixed order.
 * CloneSlide and CloneSlideData build new objects by asking each child for its own clone.
 */
#pragma warning disable 1591

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    using PresentationTags = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CustomerDataList;
    using SlideBackground = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.Background;
    
    
    internal partial class Slide2: ElementBase
    {
        
        /// <summary>
        /// Creates an element with no fields set; CloneSlide uses it and then assigns every field
        /// itself.
        /// </summary>
        public Slide2()
        {
        }
        
        /// <summary>
        /// Reads the three attributes while the reader is still on the slide element, then moves
        /// through the child nodes until the reader reaches EOF.
        /// </summary>
        public Slide2(System.Xml.XmlReader reader) : 
                base(reader)
        {
            string value;
            // Attributes are looked up with an empty namespace URI, and a null result means the
            // attribute is absent.
            value = reader.GetAttribute("showMasterSp", "");
            if ((value != null))
            {
                // An empty value counts as absent: the field keeps whatever it held and the
                // Specified flag stays false.
                if ((value.Length > 0))
                {
                    this.showMasterSp = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
                    // The Specified flag records that the attribute appeared in the input, so
                    // WriteAttributes writes it back even when its value equals the default true.
                    this.showMasterSpSpecified = true;
                }
            }
            value = reader.GetAttribute("showMasterPhAnim", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    this.showMasterPhAnim = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
                    this.showMasterPhAnimSpecified = true;
                }
            }
            value = reader.GetAttribute("show", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    this.show = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
                    this.showSpecified = true;
                }
            }
            // The skipped flag holds the reader still for one pass: after Skip the reader already
            // sits on the next sibling node, and a further Read would step past that node
            // unexamined.
            System.Xml.XmlReader current = reader;
            bool skipped = false;
            while ((!current.EOF))
            {
                if ((!skipped))
                {
                    current.Read();
                }
                skipped = false;
                if ((current.NodeType == System.Xml.XmlNodeType.Element))
                {
                    // The base ProcessElement looks at every element first; when it returns true
                    // the element is skipped whole and never checked against the names below.
                    skipped = this.ProcessElement(current);
                    if (skipped)
                    {
                        current.Skip();
                    }
                    else
                    {
                        // Children are matched by local name only, and a repeated child replaces
                        // the one read before it. The extra Read puts the subtree reader on the
                        // child element itself before that child's constructor reads it.
                        if ((current.LocalName == "cSld"))
                        {
                            System.Xml.XmlReader slideDataReader = current.ReadSubtree();
                            slideDataReader.Read();
                            this.commonSlideData = new CommonSlideData(slideDataReader);
                        }
                        else
                        {
                            if ((current.LocalName == "clrMapOvr"))
                            {
                                System.Xml.XmlReader colorMapReader = current.ReadSubtree();
                                colorMapReader.Read();
                                this.colorMapOverride = new global::RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.ColorMapOverride(colorMapReader);
                            }
                            else
                            {
                                if ((current.LocalName == "transition"))
                                {
                                    System.Xml.XmlReader transitionReader = current.ReadSubtree();
                                    transitionReader.Read();
                                    this.transition = new SlideTransition2(transitionReader);
                                }
                                else
                                {
                                    if ((current.LocalName == "timing"))
                                    {
                                        System.Xml.XmlReader timingReader = current.ReadSubtree();
                                        timingReader.Read();
                                        this.timing = new SlideTiming(timingReader);
                                    }
                                    else
                                    {
                                        if ((current.LocalName == "extLst"))
                                        {
                                            System.Xml.XmlReader extensionReader = current.ReadSubtree();
                                            extensionReader.Read();
                                            this.extensionList = new ModifiableExtensionList(extensionReader);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Nothing needs resetting for this element, so the override is empty.
        /// </summary>
        protected override void ResetState()
        {
        }
        
        /// <summary>
        /// Sets the three flags back to their schema default true, the same value WriteAttributes
        /// compares against; the Specified flags are left as they are.
        /// </summary>
        protected override void ClearState()
        {
            this.showMasterSp = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true");
            this.showMasterPhAnim = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true");
            this.show = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true");
        }
        
        /// <summary>
        /// Gives the slide an empty CommonSlideData, so SlideData is not null once this has run.
        /// </summary>
        protected override void InitializeState()
        {
            this.commonSlideData = new CommonSlideData();
        }
        
        /// <summary>
        /// Returns the live instance, not a copy. It can be null if no cSld child was read and
        /// InitializeState has not run.
        /// </summary>
        public CommonSlideData SlideData
        {
            get
            {
                return this.commonSlideData;
            }
        }
        
        /// <summary>
        /// Both overloads fix the namespace to presentationml main; this one also passes on whether
        /// namespace declarations are written.
        /// </summary>
        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        /// <summary>
        /// An attribute is written when its value differs from true or was present in the input.
        /// For example, show=false is written as show="false"; show=true that was never specified
        /// is left out; show="true" read from the input is written back because showSpecified is
        /// set.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
            if ((this.showMasterSp != global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true")) || this.showMasterSpSpecified)
            {
                writer.Write(" showMasterSp=\"");
                ElementBase.WriteValue(writer, this.showMasterSp);
                writer.Write("\"");
            }
            if ((this.showMasterPhAnim != global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true")) || this.showMasterPhAnimSpecified)
            {
                writer.Write(" showMasterPhAnim=\"");
                ElementBase.WriteValue(writer, this.showMasterPhAnim);
                writer.Write("\"");
            }
            if ((this.show != global::RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true")) || this.showSpecified)
            {
                writer.Write(" show=\"");
                ElementBase.WriteValue(writer, this.show);
                writer.Write("\"");
            }
        }

        /// <summary>
        /// The order here sets the order of the child elements in the output: cSld, clrMapOvr,
        /// transition, timing, extLst. Reordering these calls reorders the written XML.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteCommonSlideData(writer, context);
            this.WriteColorMapOverride(writer, context);
            this.WriteTransition(writer, context);
            this.WriteTiming(writer, context);
            this.WriteExtensionList(writer, context);
        }
        
        /// <summary>
        /// The newline is written even when the child is null, so a missing child still leaves an
        /// empty line in the output.
        /// </summary>
        public void WriteCommonSlideData(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((this.commonSlideData != null))
            {
                this.commonSlideData.Write(writer, "cSld", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Writes the color map override as clrMapOvr in the presentationml namespace, after the
        /// same unconditional newline.
        /// </summary>
        public void WriteColorMapOverride(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((this.colorMapOverride != null))
            {
                this.colorMapOverride.Write(writer, "clrMapOvr", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Writes the slide transition as transition when one was read or assigned.
        /// </summary>
        public void WriteTransition(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((this.transition != null))
            {
                this.transition.Write(writer, "transition", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Writes the timing data as timing when present.
        /// </summary>
        public void WriteTiming(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((this.timing != null))
            {
                this.timing.Write(writer, "timing", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Writes the extension list as extLst, the last child of the slide.
        /// </summary>
        public void WriteExtensionList(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((this.extensionList != null))
            {
                this.extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Copies the attribute values together with their Specified flags, so the copy writes the
        /// same attributes as the original. Each child is cloned through its own clone method, and
        /// a null child stays null in the copy.
        /// </summary>
        public Slide2 CloneSlide()
        {
            Slide2 copy = new Slide2();
            copy.showMasterSp = this.showMasterSp;
            copy.showMasterSpSpecified = this.showMasterSpSpecified;
            copy.showMasterPhAnim = this.showMasterPhAnim;
            copy.showMasterPhAnimSpecified = this.showMasterPhAnimSpecified;
            copy.show = this.show;
            copy.showSpecified = this.showSpecified;
            copy.commonSlideData = ((this.commonSlideData == null) ? null : this.commonSlideData.CloneSlideData());
            copy.colorMapOverride = ((this.colorMapOverride == null) ? null : this.colorMapOverride.CloneTyped());
            copy.transition = ((this.transition == null) ? null : this.transition.CloneTransition());
            copy.timing = ((this.timing == null) ? null : this.timing.DeepCopy());
            copy.extensionList = ((this.extensionList == null) ? null : this.extensionList.CloneWithExtensions());
            return copy;
        }
        
        /// <summary>
        /// Entry point typed on the base class; it gives the same result as CloneSlide.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return this.CloneSlide();
        }
    }
    
    internal partial class CommonSlideData: ElementBase
    {
        
        /// <summary>
        /// Creates common slide data with no fields set; CloneSlideData fills it field by field.
        /// </summary>
        public CommonSlideData()
        {
        }
        
        /// <summary>
        /// Reads the optional name attribute, then parses the children with the same loop as the
        /// Slide2 reader constructor.
        /// </summary>
        public CommonSlideData(System.Xml.XmlReader reader) : 
                base(reader)
        {
            string value;
            value = reader.GetAttribute("name", "");
            if ((value != null))
            {
                if ((value.Length > 0))
                {
                    // Convert.ToString on a string gives the same text back, so name holds the raw
                    // attribute value, and nameSpecified is set only for a non-empty value.
                    this.name = System.Convert.ToString(value, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.nameSpecified = true;
                }
            }
            // As in Slide2, skipped stops an extra Read after Skip has already moved the reader on
            // to the next sibling.
            System.Xml.XmlReader current = reader;
            bool skipped = false;
            while ((!current.EOF))
            {
                if ((!skipped))
                {
                    current.Read();
                }
                skipped = false;
                if ((current.NodeType == System.Xml.XmlNodeType.Element))
                {
                    // Elements that the base ProcessElement claims are skipped and are not matched
                    // by name.
                    skipped = this.ProcessElement(current);
                    if (skipped)
                    {
                        current.Skip();
                    }
                    else
                    {
                        // bg becomes a SlideBackground and custDataLst a PresentationTags, both
                        // aliases set at the top of the file. extLst here becomes an
                        // ExtensionList, not the ModifiableExtensionList that Slide2 uses.
                        if ((current.LocalName == "bg"))
                        {
                            System.Xml.XmlReader backgroundReader = current.ReadSubtree();
                            backgroundReader.Read();
                            this.background = new SlideBackground(backgroundReader);
                        }
                        else
                        {
                            if ((current.LocalName == "spTree"))
                            {
                                // The shape tree is parsed as a GroupShape and replaces any tree
                                // that InitializeState created.
                                System.Xml.XmlReader shapeTreeReader = current.ReadSubtree();
                                shapeTreeReader.Read();
                                this.shapeTree = new GroupShape(shapeTreeReader);
                            }
                            else
                            {
                                if ((current.LocalName == "custDataLst"))
                                {
                                    System.Xml.XmlReader customerDataReader = current.ReadSubtree();
                                    customerDataReader.Read();
                                    this.customerDataList = new PresentationTags(customerDataReader);
                                }
                                else
                                {
                                    if ((current.LocalName == "controls"))
                                    {
                                        System.Xml.XmlReader controlsReader = current.ReadSubtree();
                                        controlsReader.Read();
                                        this.controls = new ControlList(controlsReader);
                                    }
                                    else
                                    {
                                        if ((current.LocalName == "extLst"))
                                        {
                                            System.Xml.XmlReader extensionReader = current.ReadSubtree();
                                            extensionReader.Read();
                                            this.extensionList = new ExtensionList(extensionReader);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Nothing needs resetting here, so the override is empty.
        /// </summary>
        protected override void ResetState()
        {
        }
        
        /// <summary>
        /// Resets name to the empty string, which is the value WriteAttributes treats as the
        /// default.
        /// </summary>
        protected override void ClearState()
        {
            this.name = System.Convert.ToString("", global::System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Creates an empty GroupShape so that ShapeTree is not null once this has run.
        /// </summary>
        protected override void InitializeState()
        {
            this.shapeTree = new GroupShape();
        }
        
        /// <summary>
        /// Returns the live shape tree; callers that change it change this element.
        /// </summary>
        public GroupShape ShapeTree
        {
            get
            {
                return this.shapeTree;
            }
        }
        
        /// <summary>
        /// Both overloads fix the namespace to presentationml main, like the matching Slide2
        /// overloads.
        /// </summary>
        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }
        
        public override void WriteElement(System.IO.TextWriter writer, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }
        
        /// <summary>
        /// The name is written when it is non-empty or was present in the input. For example,
        /// "Title 1" is written as name="Title 1", while an empty name that was never specified is
        /// left out.
        /// </summary>
        public override void WriteAttributes(System.IO.TextWriter writer)
        {
            if ((this.name
                        != System.Convert.ToString(""
                            , global::System.Globalization.CultureInfo.InvariantCulture)) || this.nameSpecified)
            {
                writer.Write(" name=\"");
                ElementBase.WriteValue(writer, this.name);
                writer.Write("\"");
            }
        }
        
        /// <summary>
        /// Children are written in the order bg, spTree, custDataLst, controls, extLst; changing
        /// the order of these calls changes the order of the elements in the output.
        /// </summary>
        public override void WriteChildren(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteBackground(writer, context);
            this.WriteShapeTree(writer, context);
            this.WriteCustomerDataList(writer, context);
            this.WriteControls(writer, context);
            this.WriteExtensionList(writer, context);
        }

        /// <summary>
        /// Each child writer puts out a newline first, whether or not its child exists.
        /// </summary>
        public void WriteBackground(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((this.background != null))
            {
                this.background.Write(writer, "bg", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// The shape tree is written as spTree, in the presentationml namespace like the other
        /// children.
        /// </summary>
        public void WriteShapeTree(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((this.shapeTree != null))
            {
                this.shapeTree.Write(writer, "spTree", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// The customer data list keeps its schema element name custDataLst when written.
        /// </summary>
        public void WriteCustomerDataList(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((this.customerDataList != null))
            {
                this.customerDataList.Write(writer, "custDataLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Writes the control list as controls when present.
        /// </summary>
        public void WriteControls(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((this.controls != null))
            {
                this.controls.Write(writer, "controls", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Writes the extension list last, as extLst.
        /// </summary>
        public void WriteExtensionList(System.IO.TextWriter writer, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            writer.Write("\n");
            if ((this.extensionList != null))
            {
                this.extensionList.Write(writer, "extLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }
        
        /// <summary>
        /// Copies name together with nameSpecified, so the copy keeps the same attribute output.
        /// Each child is cloned through its own method, and null children stay null.
        /// </summary>
        public CommonSlideData CloneSlideData()
        {
            CommonSlideData copy = new CommonSlideData();
            copy.name = this.name;
            copy.nameSpecified = this.nameSpecified;
            copy.background = ((this.background == null) ? null : this.background.CloneBackground());
            copy.shapeTree = ((this.shapeTree == null) ? null : this.shapeTree.Copy());
            copy.customerDataList = ((this.customerDataList == null) ? null : this.customerDataList.CloneCustomerDataList());
            copy.controls = ((this.controls == null) ? null : this.controls.CloneWithControls());
            copy.extensionList = ((this.extensionList == null) ? null : this.extensionList.CloneList());
            return copy;
        }
        
        /// <summary>
        /// Base-typed clone; it returns what CloneSlideData returns.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return this.CloneSlideData();
        }
    }
}

#pragma warning restore 1591
