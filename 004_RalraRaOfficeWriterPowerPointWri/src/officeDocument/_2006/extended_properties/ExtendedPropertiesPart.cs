/*
 * Reads and writes the extended-properties XML part of an Office package, which holds document
 * statistics such as page, word and slide counts, plus the template, company and application
 * names. The XmlReader constructor walks the part's child elements and stores each one it
 * recognises in a private field. Plain values are decoded and parsed in place, while HeadingPairs,
 * TitlesOfParts, HLinks and DigSig are handed to their own element types. Writing goes the other
 * way: the base-class WriteElementCore path calls WriteChildren, which emits the fields in one
 * fixed order. CopyProperties builds an independent copy, and CloneElement uses it.
 */
using System;
using System.Web;
using System.IO;
using System.Xml;
using System.Xml.Schema;


namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.officeDocument._2006.extended_properties
{
    /// <summary>
    /// Keeps one private field per recognised child element. Only Manager, Company, ScaleCrop,
    /// LinksUpToDate and Application have public accessors, so the other fields change only through
    /// the XmlReader constructor or CopyProperties.
    /// </summary>
    internal class ExtendedPropertiesPart : ElementBase
    {
        public string Manager
        {
            get { return manager; }
            set { manager = value; }
        }

        public string Company
        {
            get { return company; }
            set { company = value; }
        }

        /// <summary>
        /// The setter stores the given BooleanConverter as is. WriteScaleCrop passes this field to
        /// WriteSimpleElement without a null check.
        /// </summary>
        public BooleanConverter ScaleCrop
        {
            get { return scaleCrop; }
            set { scaleCrop = value; }
        }

        public BooleanConverter LinksUpToDate
        {
            get { return linksUpToDate; }
            set { linksUpToDate = value; }
        }

        public string Application
        {
            get { return application; }
            set { application = value; }
        }

        /// <summary>
        /// Both WriteElement overloads send the extended-properties namespace to WriteElementCore,
        /// so callers give only the element name. This overload also forwards isRoot, and the other
        /// leaves that argument out.
        /// </summary>
        public override void WriteElement(TextWriter writer, string name, WriteContext context, bool isRoot)
        {
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", context, isRoot);
        }

        public override void WriteElement(TextWriter writer, string name, WriteContext context)
        {
            WriteElementCore(writer, name, "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", context);
        }

        /// <summary>
        /// This element writes no attributes of its own; all its data goes out as child elements.
        /// </summary>
        public override void WriteAttributes(TextWriter writer)
        {
        }

        /// <summary>
        /// The order of these calls sets the order of the child elements in the output. Moving a
        /// call moves that element in the written XML, so any change to this list changes the file
        /// that is produced.
        /// </summary>
        public override void WriteChildren(TextWriter writer, WriteContext context)
        {
            WriteTemplate(writer, context);
            WriteManager(writer, context);
            WriteCompany(writer, context);
            WritePages(writer, context);
            WriteWords(writer, context);
            WriteCharacters(writer, context);
            WritePresentationFormat(writer, context);
            WriteLines(writer, context);
            WriteParagraphs(writer, context);
            WriteSlides(writer, context);
            WriteNotes(writer, context);
            WriteTotalTime(writer, context);
            WriteHiddenSlides(writer, context);
            WriteMMClips(writer, context);
            WriteScaleCrop(writer, context);
            WriteHeadingPairs(writer, context);
            WriteTitlesOfParts(writer, context);
            WriteLinksUpToDate(writer, context);
            WriteCharactersWithSpaces(writer, context);
            WriteSharedDoc(writer, context);
            WriteHyperlinkBase(writer, context);
            WriteHLinks(writer, context);
            WriteHyperlinksChanged(writer, context);
            WriteDigSig(writer, context);
            WriteApplication(writer, context);
            WriteAppVersion(writer, context);
            WriteDocSecurity(writer, context);
        }

        /// <summary>
        /// The four vector and blob writers all follow the same pattern. Each one hands the field
        /// to that element's own Write method, with the child name and this part's namespace.
        /// </summary>
        public void WriteHeadingPairs(TextWriter writer, WriteContext context)
        {
            // The newline is written before the null check, so a line break is emitted even when
            // HeadingPairs is absent. The same holds for TitlesOfParts, HLinks and DigSig.
            writer.Write("\n");
            if (headingPairs != null)
            {
                headingPairs.Write(writer, "HeadingPairs", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", context);
            }
        }

        public void WriteTitlesOfParts(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (titlesOfParts != null)
            {
                titlesOfParts.Write(writer, "TitlesOfParts", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", context);
            }
        }

        public void WriteHLinks(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (hLinks != null)
            {
                hLinks.Write(writer, "HLinks", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", context);
            }
        }

        public void WriteDigSig(TextWriter writer, WriteContext context)
        {
            writer.Write("\n");
            if (digSig != null)
            {
                digSig.Write(writer, "DigSig", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", context);
            }
        }

        /// <summary>
        /// The int counters have no guard here. A field that was never read keeps its default of 0
        /// and is still passed to WriteSimpleElement, so whether it is written is left to that
        /// method.
        /// </summary>
        public void WritePages(TextWriter writer, WriteContext context) { WriteSimpleElement(writer, context, "Pages", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", pages); }
        public void WriteWords(TextWriter writer, WriteContext context) { WriteSimpleElement(writer, context, "Words", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", words); }
        public void WriteCharacters(TextWriter writer, WriteContext context) { WriteSimpleElement(writer, context, "Characters", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", characters); }
        public void WriteLines(TextWriter writer, WriteContext context) { WriteSimpleElement(writer, context, "Lines", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", lines); }
        public void WriteParagraphs(TextWriter writer, WriteContext context) { WriteSimpleElement(writer, context, "Paragraphs", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", paragraphs); }
        public void WriteSlides(TextWriter writer, WriteContext context) { WriteSimpleElement(writer, context, "Slides", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", slides); }
        public void WriteNotes(TextWriter writer, WriteContext context) { WriteSimpleElement(writer, context, "Notes", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", notes); }
        public void WriteTotalTime(TextWriter writer, WriteContext context) { WriteSimpleElement(writer, context, "TotalTime", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", totalTime); }
        public void WriteHiddenSlides(TextWriter writer, WriteContext context) { WriteSimpleElement(writer, context, "HiddenSlides", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", hiddenSlides); }
        public void WriteMMClips(TextWriter writer, WriteContext context) { WriteSimpleElement(writer, context, "MMClips", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", mmClips); }
        /// <summary>
        /// The BooleanConverter fields are also passed on without a null check, unlike the string
        /// fields further down.
        /// </summary>
        public void WriteScaleCrop(TextWriter writer, WriteContext context) { WriteSimpleElement(writer, context, "ScaleCrop", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", scaleCrop); }
        public void WriteLinksUpToDate(TextWriter writer, WriteContext context) { WriteSimpleElement(writer, context, "LinksUpToDate", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", linksUpToDate); }
        public void WriteCharactersWithSpaces(TextWriter writer, WriteContext context) { WriteSimpleElement(writer, context, "CharactersWithSpaces", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", charactersWithSpaces); }
        public void WriteSharedDoc(TextWriter writer, WriteContext context) { WriteSimpleElement(writer, context, "SharedDoc", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", sharedDoc); }
        public void WriteHyperlinksChanged(TextWriter writer, WriteContext context) { WriteSimpleElement(writer, context, "HyperlinksChanged", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", hyperlinksChanged); }
        public void WriteDocSecurity(TextWriter writer, WriteContext context) { WriteSimpleElement(writer, context, "DocSecurity", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", docSecurity); }

        /// <summary>
        /// Each string writer returns early on null, so a field that was never set leaves no
        /// Template, Manager, Company or similar element in the output. An empty string is not
        /// null, so it still reaches WriteSimpleElement.
        /// </summary>
        public void WriteTemplate(TextWriter writer, WriteContext context)
        {
            // Null here means the constructor saw no Template element, or the object came from the
            // parameterless constructor.
            if (template == null)
            {
                return;
            }
            WriteSimpleElement(writer, context, "Template", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", template);
        }

        public void WriteManager(TextWriter writer, WriteContext context)
        {
            if (manager == null)
            {
                return;
            }
            WriteSimpleElement(writer, context, "Manager", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", manager);
        }

        public void WriteCompany(TextWriter writer, WriteContext context)
        {
            if (company == null)
            {
                return;
            }
            WriteSimpleElement(writer, context, "Company", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", company);
        }

        public void WritePresentationFormat(TextWriter writer, WriteContext context)
        {
            if (presentationFormat == null)
            {
                return;
            }
            WriteSimpleElement(writer, context, "PresentationFormat", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", presentationFormat);
        }

        public void WriteHyperlinkBase(TextWriter writer, WriteContext context)
        {
            if (hyperlinkBase == null)
            {
                return;
            }
            WriteSimpleElement(writer, context, "HyperlinkBase", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", hyperlinkBase);
        }

        public void WriteApplication(TextWriter writer, WriteContext context)
        {
            if (application == null)
            {
                return;
            }
            WriteSimpleElement(writer, context, "Application", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", application);
        }

        public void WriteAppVersion(TextWriter writer, WriteContext context)
        {
            if (appVersion == null)
            {
                return;
            }
            WriteSimpleElement(writer, context, "AppVersion", "http://schemas.openxmlformats.org/officeDocument/2006/extended-properties", appVersion);
        }

        /// <summary>
        /// String fields use null to mean absent, and that is what the matching Write methods test
        /// for.
        /// </summary>
        private string template;
        private string manager;
        private string company;
        /// <summary>
        /// Int counters cannot be null, so a count of 0 cannot be told apart from a missing element
        /// once parsing is done.
        /// </summary>
        private int pages;
        private int words;
        private int characters;
        private string presentationFormat;
        private int lines;
        private int paragraphs;
        private int slides;
        private int notes;
        private int totalTime;
        private int hiddenSlides;
        private int mmClips;
        /// <summary>
        /// These three BooleanConverter fields, together with hyperlinksChanged below, are set only
        /// by BooleanConverter.Parse in the reader constructor, by CopyProperties, or by the
        /// ScaleCrop and LinksUpToDate setters.
        /// </summary>
        private BooleanConverter scaleCrop;
        private BooleanConverter linksUpToDate;
        private int charactersWithSpaces;
        private BooleanConverter sharedDoc;
        private string hyperlinkBase;
        private BooleanConverter hyperlinksChanged;
        private string application;
        private string appVersion;
        private int docSecurity;
        /// <summary>
        /// The composite children. HeadingPairs and HLinks share VectorElement, TitlesOfParts uses
        /// VectorAltElement, and DigSig uses BlobElement.
        /// </summary>
        private VectorElement headingPairs;
        private VectorAltElement titlesOfParts;
        private VectorElement hLinks;
        private BlobElement digSig;

        /// <summary>
        /// The three state hooks are empty, so this part keeps no state beyond its fields.
        /// </summary>
        protected override void ResetState()
        {
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        /// <summary>
        /// The composite children are copied with their own CopyVector or CopyBlob, and a null
        /// child stays null in the copy. Every other field is assigned directly. .NET strings are
        /// immutable, so sharing them cannot let a change to one object show up in the other.
        /// </summary>
        public ExtendedPropertiesPart CopyProperties()
        {
            ExtendedPropertiesPart copy = new ExtendedPropertiesPart();
            // The null test comes first because calling CopyVector on a missing child would throw
            // a NullReferenceException.
            copy.headingPairs = (headingPairs == null ? null : headingPairs.CopyVector());
            copy.titlesOfParts = (titlesOfParts == null ? null : titlesOfParts.CopyVector());
            copy.hLinks = (hLinks == null ? null : hLinks.CopyVector());
            copy.digSig = (digSig == null ? null : digSig.CopyBlob());
            copy.template = template;
            copy.manager = manager;
            copy.company = company;
            copy.pages = pages;
            copy.words = words;
            copy.characters = characters;
            copy.presentationFormat = presentationFormat;
            copy.lines = lines;
            copy.paragraphs = paragraphs;
            copy.slides = slides;
            copy.notes = notes;
            copy.totalTime = totalTime;
            copy.hiddenSlides = hiddenSlides;
            copy.mmClips = mmClips;
            // The BooleanConverter values are assigned directly, without calling any copy method
            // on them.
            copy.scaleCrop = scaleCrop;
            copy.linksUpToDate = linksUpToDate;
            copy.charactersWithSpaces = charactersWithSpaces;
            copy.sharedDoc = sharedDoc;
            copy.hyperlinkBase = hyperlinkBase;
            copy.hyperlinksChanged = hyperlinksChanged;
            copy.application = application;
            copy.appVersion = appVersion;
            copy.docSecurity = docSecurity;
            return copy;
        }

        /// <summary>
        /// Returns the same result as CopyProperties, so cloning through the ElementBase API gives
        /// the copy described there.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return CopyProperties();
        }


        /// <summary>
        /// Leaves every string and composite field null and every counter 0, so until values are
        /// set only the elements that need no value are written.
        /// </summary>
        public ExtendedPropertiesPart()
        {


        }

        /// <summary>
        /// Parses the part from the reader. The base constructor runs first with the same reader,
        /// and this loop then reads until the reader reaches EOF. Unrecognised elements are neither
        /// stored nor skipped as a whole, so the loop simply continues into their content.
        /// </summary>
        public ExtendedPropertiesPart(System.Xml.XmlReader reader)
            : base(reader)
        {
            // handled records whether the previous step already moved the reader past the element
            // it processed. In that case the reader is already on the next node and must not be
            // advanced again.
            bool handled = false;
            while (!reader.EOF)
            {
                // ReadInnerXml and Skip both leave the reader on the node after the element. For
                // example, with <Pages>3</Pages><Words>10</Words>, reading Pages leaves the reader
                // on <Words>. An extra Read here would move into the text "10", and Words would
                // never be seen as an element.
                if (!handled)
                {
                    reader.Read();
                }
                handled = false;
                // Text, whitespace, comments and end tags are passed over. handled was just reset
                // to false, so the next pass calls Read.
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                // The base class gets the first chance at each element. Anything it accepts is
                // skipped in full, and handled stays true so the node after it is not lost.
                handled = ProcessElement(reader);
                if (handled)
                {
                    // Skip moves to the node after this element's end tag, including past any
                    // content it has.
                    reader.Skip();
                }
                else if (reader.LocalName == "HeadingPairs")
                {
                    // ReadSubtree gives the VectorElement a reader limited to this element. The
                    // first Read puts that reader on the HeadingPairs start tag before the
                    // constructor takes it. handled stays false, so the outer loop calls Read
                    // again on the next pass.
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    headingPairs = new VectorElement(subtree);
                }
                else if (reader.LocalName == "TitlesOfParts")
                {
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    titlesOfParts = new VectorAltElement(subtree);
                }
                else if (reader.LocalName == "HLinks")
                {
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    hLinks = new VectorElement(subtree);
                }
                else if (reader.LocalName == "DigSig")
                {
                    XmlReader subtree = reader.ReadSubtree();
                    subtree.Read();
                    digSig = new BlobElement(subtree);
                }
                else if (reader.LocalName == "Template")
                {
                    // ReadInnerXml returns the content as markup, with entities still escaped.
                    // HtmlDecode turns sequences such as &amp; back into plain characters.
                    // Convert.ToString on a string hands back that same string.
                    template = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    // Marks that ReadInnerXml has already moved the reader onto the next node. The
                    // same flag follows every plain value below.
                    handled = true;
                }
                else if (reader.LocalName == "Manager")
                {
                    manager = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
                else if (reader.LocalName == "Company")
                {
                    company = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
                else if (reader.LocalName == "Pages")
                {
                    // Numeric elements decode the inner text and then parse it as an
                    // invariant-culture Int32. Empty text or non-digits throw FormatException, and
                    // a value outside the Int32 range throws OverflowException. Either exception
                    // leaves the constructor unfinished.
                    pages = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
                else if (reader.LocalName == "Words")
                {
                    words = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
                else if (reader.LocalName == "Characters")
                {
                    characters = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
                else if (reader.LocalName == "PresentationFormat")
                {
                    presentationFormat = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
                else if (reader.LocalName == "Lines")
                {
                    lines = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
                else if (reader.LocalName == "Paragraphs")
                {
                    paragraphs = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
                else if (reader.LocalName == "Slides")
                {
                    slides = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
                else if (reader.LocalName == "Notes")
                {
                    notes = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
                else if (reader.LocalName == "TotalTime")
                {
                    totalTime = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
                else if (reader.LocalName == "HiddenSlides")
                {
                    hiddenSlides = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
                else if (reader.LocalName == "MMClips")
                {
                    mmClips = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
                else if (reader.LocalName == "ScaleCrop")
                {
                    // The three other flags below are parsed the same way: decoded inner text goes
                    // to BooleanConverter.Parse, and what it accepts is set by that type.
                    scaleCrop = BooleanConverter.Parse(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()));
                    handled = true;
                }
                else if (reader.LocalName == "LinksUpToDate")
                {
                    linksUpToDate = BooleanConverter.Parse(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()));
                    handled = true;
                }
                else if (reader.LocalName == "CharactersWithSpaces")
                {
                    charactersWithSpaces = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
                else if (reader.LocalName == "SharedDoc")
                {
                    sharedDoc = BooleanConverter.Parse(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()));
                    handled = true;
                }
                else if (reader.LocalName == "HyperlinkBase")
                {
                    hyperlinkBase = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
                else if (reader.LocalName == "HyperlinksChanged")
                {
                    hyperlinksChanged = BooleanConverter.Parse(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()));
                    handled = true;
                }
                else if (reader.LocalName == "Application")
                {
                    application = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
                else if (reader.LocalName == "AppVersion")
                {
                    appVersion = System.Convert.ToString(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
                else if (reader.LocalName == "DocSecurity")
                {
                    // DocSecurity is the last name this loop recognises. Any other element falls
                    // through all the branches with handled false, so the next pass reads on into
                    // its content.
                    docSecurity = System.Convert.ToInt32(System.Web.HttpUtility.HtmlDecode(reader.ReadInnerXml()), System.Globalization.CultureInfo.InvariantCulture);
                    handled = true;
                }
            }
        }

    }

}
