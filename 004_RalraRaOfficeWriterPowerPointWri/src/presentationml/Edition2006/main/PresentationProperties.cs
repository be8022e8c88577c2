/*
 * Builds a presentation-properties object from an XmlReader positioned on the element. It first
 * reads twelve optional attributes. Each non-empty value is converted into its typed field, and
 * the matching flag is raised; the writer in PresentationProperties.methods.cs checks that flag
 * when deciding whether to emit the attribute. It then walks the element's content node by node.
 * ProcessElement gets the first chance at each child element; otherwise the fifteen recognized
 * children are handed to their own parsing constructors through a subtree reader. Element names
 * that match none of them are not stored, and the loop reads on into their content.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    using System.Xml;
    using PresentationTags = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.CustomerDataList;

    internal partial class PresentationProperties
    {
        /// <summary>
        /// Reads nothing; CreateClone starts from this constructor and then assigns every field
        /// itself.
        /// </summary>
        public PresentationProperties()
        {
        }

        /// <summary>
        /// GetAttribute reads only the attributes of the node the reader is on, so the reader must
        /// sit on the start tag. The content loop then runs until reader.EOF, so the reader should
        /// cover only this element, as the subtree readers built below do for the children.
        /// </summary>
        public PresentationProperties(XmlReader reader) : base(reader)
        {
            // With an empty namespace, GetAttribute returns null when the attribute is absent. An
            // absent or empty attribute leaves the field at its default and its Set flag false, so
            // WriteAttributes omits it while the value stays at that default.
            System.String unparsedValue = reader.GetAttribute("serverZoom", "");
            if (unparsedValue != null)
            {
                if (unparsedValue.Length > 0)
                {
                    // Convert.ToString with a string argument returns the text unchanged, so
                    // serverZoom keeps the raw text, such as "100%", with no format or range
                    // check.
                    this.serverZoom = System.Convert.ToString(unparsedValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.serverZoomSet = true;
                }
            }
            unparsedValue = reader.GetAttribute("firstSlideNum", "");
            if (unparsedValue != null)
            {
                if (unparsedValue.Length > 0)
                {
                    // Converted with the invariant culture: firstSlideNum="3" stores 3, while text
                    // such as "abc" throws FormatException and ends the whole constructor.
                    this.firstSlideNum = System.Convert.ToInt32(unparsedValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.firstSlideNumSet = true;
                }
            }
            unparsedValue = reader.GetAttribute("showSpecialPlsOnTitleSld", "");
            if (unparsedValue != null)
            {
                if (unparsedValue.Length > 0)
                {
                    // Boolean attributes go through BooleanConverter.Parse, the same converter
                    // ResetState uses for their defaults.
                    this.showSpecialPlsOnTitleSld = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(unparsedValue);
                    this.showSpecialPlsOnTitleSldSet = true;
                }
            }
            unparsedValue = reader.GetAttribute("rtl", "");
            if (unparsedValue != null)
            {
                if (unparsedValue.Length > 0)
                {
                    this.rtl = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(unparsedValue);
                    this.rtlSet = true;
                }
            }
            unparsedValue = reader.GetAttribute("removePersonalInfoOnSave", "");
            if (unparsedValue != null)
            {
                if (unparsedValue.Length > 0)
                {
                    this.removePersonalInfoOnSave = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(unparsedValue);
                    this.removePersonalInfoOnSaveSet = true;
                }
            }
            unparsedValue = reader.GetAttribute("compatMode", "");
            if (unparsedValue != null)
            {
                if (unparsedValue.Length > 0)
                {
                    this.compatMode = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(unparsedValue);
                    // Unlike the other attributes, compatMode's flag is named hasCompatMode;
                    // CreateClone and WriteAttributes use that same name.
                    this.hasCompatMode = true;
                }
            }
            unparsedValue = reader.GetAttribute("strictFirstAndLastChars", "");
            if (unparsedValue != null)
            {
                if (unparsedValue.Length > 0)
                {
                    this.strictFirstAndLastChars = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(unparsedValue);
                    this.strictFirstAndLastCharsSet = true;
                }
            }
            unparsedValue = reader.GetAttribute("embedTrueTypeFonts", "");
            if (unparsedValue != null)
            {
                if (unparsedValue.Length > 0)
                {
                    this.embedTrueTypeFonts = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(unparsedValue);
                    this.embedTrueTypeFontsSet = true;
                }
            }
            unparsedValue = reader.GetAttribute("saveSubsetFonts", "");
            if (unparsedValue != null)
            {
                if (unparsedValue.Length > 0)
                {
                    this.saveSubsetFonts = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(unparsedValue);
                    this.saveSubsetFontsSet = true;
                }
            }
            unparsedValue = reader.GetAttribute("autoCompressPictures", "");
            if (unparsedValue != null)
            {
                if (unparsedValue.Length > 0)
                {
                    this.autoCompressPictures = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(unparsedValue);
                    this.autoCompressPicturesSet = true;
                }
            }
            unparsedValue = reader.GetAttribute("bookmarkIdSeed", "");
            if (unparsedValue != null)
            {
                if (unparsedValue.Length > 0)
                {
                    // bookmarkIdSeed is unsigned, so "-1" or a value above 4294967295 throws
                    // OverflowException.
                    this.bookmarkIdSeed = System.Convert.ToUInt32(unparsedValue, System.Globalization.CultureInfo.InvariantCulture);
                    this.bookmarkIdSeedSet = true;
                }
            }
            unparsedValue = reader.GetAttribute("conformance", "");
            if (unparsedValue != null)
            {
                if (unparsedValue.Length > 0)
                {
                    // conformance has no default in ResetState, so conformanceSet alone decides
                    // whether it is written or carried into a clone.
                    this.conformance = RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.sharedTypes.SharedTypeParser.Parse(unparsedValue);
                    this.conformanceSet = true;
                }
            }
            // skipRead records that reader.Skip has already moved to the next node. The top of the
            // loop must then not call Read again, or it would step over that sibling.
            bool skipRead = false;
            while (!reader.EOF)
            {
                if (!skipRead)
                {
                    reader.Read();
                }
                skipRead = false;
                // Text, whitespace, comments and end tags are passed over; only start elements are
                // dispatched.
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                // A true result from ProcessElement makes the loop skip the element's whole
                // subtree instead of matching it by name below.
                skipRead = this.ProcessElement(reader);
                if (skipRead)
                {
                    reader.Skip();
                    continue;
                }
                // Children are matched by local name only, so the prefix or namespace does not
                // change the branch taken. A repeated element replaces the object built from an
                // earlier one.
                if (reader.LocalName == "sldMasterIdLst")
                {
                    // ReadSubtree returns a reader limited to this element. The extra Read moves
                    // it onto the element itself, so the child constructor sees its own start tag
                    // and attributes.
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    this.slideMasterIdList = new SlideMasterIdList(subReader);
                    continue;
                }
                if (reader.LocalName == "notesMasterIdLst")
                {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    this.notesMasterIdList = new NotesMasterIdList(subReader);
                    continue;
                }
                if (reader.LocalName == "handoutMasterIdLst")
                {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    this.handoutMasterIdList = new HandoutMasterIdList(subReader);
                    continue;
                }
                if (reader.LocalName == "sldIdLst")
                {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    this.slideIdList = new SlideIdList(subReader);
                    continue;
                }
                if (reader.LocalName == "sldSz")
                {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    // sldSz becomes an Extent from this namespace, while notesSz below uses the
                    // drawingml Extents type.
                    this.slideSize = new Extent(subReader);
                    continue;
                }
                if (reader.LocalName == "notesSz")
                {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    this.notesSize = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.Extents(subReader);
                    continue;
                }
                if (reader.LocalName == "smartTags")
                {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    this.smartTags = new RelationshipReference2(subReader);
                    continue;
                }
                if (reader.LocalName == "embeddedFontLst")
                {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    this.embeddedFontList = new EmbeddedFontList(subReader);
                    continue;
                }
                if (reader.LocalName == "custShowLst")
                {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    this.customShowList = new CustomShowList(subReader);
                    continue;
                }
                if (reader.LocalName == "photoAlbum")
                {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    this.photoAlbum = new ViewProperties(subReader);
                    continue;
                }
                if (reader.LocalName == "custDataLst")
                {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    // custDataLst is built through the PresentationTags alias.
                    this.customDataList = new PresentationTags(subReader);
                    continue;
                }
                if (reader.LocalName == "kinsoku")
                {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    this.kinsoku = new TextLanguageSettings(subReader);
                    continue;
                }
                if (reader.LocalName == "defaultTextStyle")
                {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    // defaultTextStyle uses the drawingml TextListStyle parser rather than a
                    // presentationml type.
                    this.defaultTextStyle = new RalraRa.OfficeWriter.PowerPointWriter.Parser.drawingml.Schema2006.main.TextListStyle(subReader);
                    continue;
                }
                if (reader.LocalName == "modifyVerifier")
                {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    this.modifyVerifier = new PasswordVerifier(subReader);
                    continue;
                }
                if (reader.LocalName == "extLst")
                {
                    XmlReader subReader = reader.ReadSubtree();
                    subReader.Read();
                    this.extensionList = new ExtensionList(subReader);
                    continue;
                }
            }
        }
    }
}
