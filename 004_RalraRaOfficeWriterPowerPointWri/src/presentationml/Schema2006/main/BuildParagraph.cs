using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;
using TemplateList = RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main.TemplateListElement;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    // This is a complex child element that has attributes of:
    //
    //    grpId : UInt32
    //    spid : String
    //    advAuto : ST_TLTime
    //    animBg : ST_TLBoolean
    //    autoUpdateAnimBg : Boolean
    //    build : ST_TLParaBuildType
    //    bldLvl : UInt32
    //    rev : Boolean
    //    uiExpand : Boolean
    //
    // This is a container for the elements that can be contained within it:

    // <tmplLst> Element
    //    tmplLst(Template List)
    //    This element specifies the information required to create a
    //    timing list template that can be made up of multiple steps. Each
    //    step of the list is represented by a tmpl element. The animation
    //    engine evaluates each of the steps in the timing list and applies
    //    the appropriate properties and timing to an animation.   Example:
    //    The following example is a single step of the time list:   <p:tmplLst>
    //    <p:tmpl lvl="2"> <p:cTn id="18" dur="250" fill="hold"/>
    //    <p:stCondLst> <p:cond delay="0"/> </p:stCondLst> <p:tnLst> <p:anim
    //    calcmode="discrete"> <p:cBhvr> <p:cTn id="19" dur="1" fill="hold"/>
    //    <p:tgtEl> <p:sldTgt/> </p:tgtEl> <p:attrNameLst> <p:attrName>style.visibility</p:attrName>
    //    </p:attrNameLst> </p:cBhvr> <p:to> <p:strVal val="visible"/> </p:to>
    //    </p:anim> <p:set> <p:cBhvr> <p:cTn id="20" dur="1" fill="hold"/>
    //    <p:tgtEl> <p:sldTgt/> </p:tgtEl> <p:attrNameLst> <p:attrName>style.visibility</p:attrName>
    //    </p:attrNameLst> </p:cBhvr> <p:to> <p:strVal val="visible"/> </p:to>
    //    </p:set> <p:animEffect transition="out"
    //    filter="wheel(spokes=8)"> <p:cBhvr> <p:cTn id="21" dur="250"/> <p:tgtEl>
    //    <p:sldTgt/> </p:tgtEl> </p:cBhvr> </p:animEffect> <p:set> <p:cBhvr>
    //    <p:cTn id="22" dur="1" fill="hold"/> <p:tgtEl> <p:sldTgt/> </p:tgtEl>
    //    <p:attrNameLst> <p:attrName>style.visibility</p:attrName>
    //    </p:attrNameLst> </p:cBhvr> <p:to> <p:strVal val="hidden"/> </p:to>
    //    </p:set> </p:tnLst> </p:tmpl> </p:tmplLst>

    internal partial class BuildParagraph : ElementBase
    {
        /// <summary>
        /// Each value field is paired with a Specified flag; the flag records that the attribute
        /// appeared in the source, so it is written back even when it equals the default.
        /// </summary>
        private global::System.String spid;
        private global::System.Boolean spidSpecified;
        private global::System.UInt32 grpId;
        private global::System.Boolean grpIdSpecified;
        private global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter uiExpand;
        private global::System.Boolean uiExpandSpecified;
        private BuildTypeConverter build;
        private global::System.Boolean buildSpecified;
        private global::System.UInt32 bldLvl;
        private global::System.Boolean bldLvlSpecified;
        private global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter animBg;
        private global::System.Boolean animBgSpecified;
        private global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter autoUpdateAnimBg;
        private global::System.Boolean autoUpdateAnimBgSpecified;
        private global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter rev;
        private global::System.Boolean revSpecified;
        private global::System.String advAuto;
        private global::System.Boolean advAutoSpecified;
        private TemplateList tmplLst;

        /// <summary>
        /// Builds an empty element; the fields hold whatever the base constructor leaves, which for
        /// the defaulted attributes comes from SetDefaultValues.
        /// </summary>
        public BuildParagraph()
            : base()
        {
        }

        /// <summary>
        /// Reads the attributes first, while the reader is still on the start tag, then walks the
        /// child nodes. A missing or empty attribute leaves the field at its default and its flag
        /// false.
        /// </summary>
        public BuildParagraph(global::System.Xml.XmlReader source)
            : base(source)
        {
            {
                string value = source.GetAttribute("spid", "");
                // An empty value counts as absent, so grpId="" is not parsed and does not throw.
                if (value is null|| (value.Length <= 0)) {}
                else {
                    this.spid = global::System.Convert.ToString(value, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.spidSpecified = true;
                }
            }

            {
                string value = source.GetAttribute("grpId", "");
                if (value is null|| (value.Length <= 0)) {}
                else {
                    // Convert.ToUInt32 throws FormatException on text such as "abc" and
                    // OverflowException on a negative value or one above 4294967295; either aborts
                    // construction.
                    this.grpId = global::System.Convert.ToUInt32(value, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.grpIdSpecified = true;
                }
            }

            {
                string value = source.GetAttribute("uiExpand", "");
                if (value is null|| (value.Length <= 0)) {}
                else {
                    // OnOffConverter.ᜀ turns the attribute text into the stored value; the same
                    // call is used for every boolean attribute here.
                    this.uiExpand = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
                    this.uiExpandSpecified = true;
                }
            }

            {
                string value = source.GetAttribute("build", "");
                if (value is null|| (value.Length <= 0)) {}
                else {
                    this.build = BuildTypeConverter.Parse(value);
                    this.buildSpecified = true;
                }
            }

            {
                string value = source.GetAttribute("bldLvl", "");
                if (value is null|| (value.Length <= 0)) {}
                else {
                    this.bldLvl = global::System.Convert.ToUInt32(value, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.bldLvlSpecified = true;
                }
            }

            {
                string value = source.GetAttribute("animBg", "");
                if (value is null|| (value.Length <= 0)) {}
                else {
                    this.animBg = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
                    this.animBgSpecified = true;
                }
            }

            {
                string value = source.GetAttribute("autoUpdateAnimBg", "");
                if (value is null|| (value.Length <= 0)) {}
                else {
                    this.autoUpdateAnimBg = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
                    this.autoUpdateAnimBgSpecified = true;
                }
            }

            {
                string value = source.GetAttribute("rev", "");
                if (value is null|| (value.Length <= 0)) {}
                else {
                    this.rev = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
                    this.revSpecified = true;
                }
            }

            {
                string value = source.GetAttribute("advAuto", "");
                if (value is null|| (value.Length <= 0)) {}
                else {
                    // advAuto is kept as text, so values such as "indefinite" and numeric times
                    // both pass through without parsing.
                    this.advAuto = global::System.Convert.ToString(value, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.advAutoSpecified = true;
                }
            }

            // The flag tracks whether the last step already moved the reader past an element, so
            // that Read is not called a second time and a sibling is not skipped.
            global::System.Xml.XmlReader reader = source;
            bool ownsReader = false;
            while (!reader.EOF) {
                // A skipped element already leaves the reader on the next node.
                if (!ownsReader)
                    reader.Read();
                ownsReader = false;
                if (reader.NodeType == global::System.Xml.XmlNodeType.Element) {
                    // The base class gets the first chance at each element; when it returns true
                    // the element is consumed through Skip and not examined further.
                    ownsReader = this.ProcessElement(reader);
                    if (ownsReader) {
                        reader.Skip();
                    }
                    else if (reader.LocalName == "tmplLst") {
                        // ReadSubtree confines TemplateList to the tmplLst element, so it cannot
                        // read past its end tag into the rest of this element.
                        global::System.Xml.XmlReader subReader = reader.ReadSubtree();
                        // A new subtree reader starts before its first node, and this Read puts it
                        // on the tmplLst start tag where TemplateList expects to begin.
                        subReader.Read();
                        // If tmplLst appears more than once, only the last one read is kept.
                        this.tmplLst = new TemplateList(subReader);
                    }
                }
            }
        }

        #region Default Values
        #pragma warning disable 1591

        /// <summary>
        /// These defaults match the values WriteAttributes compares against, so an untouched
        /// element writes none of these attributes. spid and grpId have no default.
        /// </summary>
        protected override void ResetState()
        {
            this.uiExpand = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
            this.build = BuildTypeConverter.GetDefault();
            // Default bldLvl is 1, parsed from text and the same constant used in WriteAttributes.
            this.bldLvl = global::System.Convert.ToUInt32("1", global::System.Globalization.CultureInfo.InvariantCulture);
            this.animBg = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
            this.autoUpdateAnimBg = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true");
            this.rev = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
            // Default advAuto is "indefinite"; it is compared as a string when writing.
            this.advAuto = global::System.Convert.ToString("indefinite", global::System.Globalization.CultureInfo.InvariantCulture);    
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        #pragma warning restore 1591
        #endregion
        #region Serialization
        #pragma warning disable 1591

        /// <summary>
        /// Serializes the Element to the given TextWriter.
        /// </summary>
        /// <param name="writer">The TextWriter to which the given attributes should be serialized.</param>
        public override void WriteElement(global::System.IO.TextWriter writer, global::System.String name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        /// <summary>
        /// Serializes the Element to the given TextWriter.
        /// </summary>
        /// <param name="writer">The TextWriter to which the given attributes should be serialized.</param>
        /// <param name="declareNamespaces"><c>true</c> if the mc:Ignorable attribute should be included in the serialized output, <c>false</c> otherwise.</param>
        public override void WriteElement(global::System.IO.TextWriter writer, global::System.String name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
        {
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        /// <summary>
        /// Serializes the attributes of the Element to the given TextWriter.
        /// </summary>
        /// <param name="writer">The TextWriter to which the given attributes should be serialized.</param>
        public override void WriteAttributes(global::System.IO.TextWriter writer)
        {
            // spid and grpId are always written, even when the source lacked them; then spid
            // passes its unset value to ElementBase.ᜀ and grpId is written as 0.
            writer.Write(" spid=\"");
            ElementBase.WriteValue(writer, this.spid);
            writer.Write("\"");

            writer.Write(" grpId=\"");
            ElementBase.WriteValue(writer, this.grpId);
            writer.Write("\"");

            // Written when the value differs from the default "false" or was present in the
            // source; a source value equal to the default is therefore written back too.
            if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.uiExpand, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.uiExpandSpecified) {
                writer.Write(" uiExpand=\"");
                ElementBase.WriteValue(writer, this.uiExpand);
                writer.Write("\"");
            }

            if (BuildTypeConverter.NotEqual(this.build, BuildTypeConverter.GetDefault()) || this.buildSpecified) {
                writer.Write(" build=\"");
                ElementBase.WriteValue(writer, this.build);
                writer.Write("\"");
            }

            // For example, bldLvl 3 is always written, while 1 is written only if the source gave
            // it.
            if (this.bldLvl != global::System.Convert.ToUInt32("1", global::System.Globalization.CultureInfo.InvariantCulture) || this.bldLvlSpecified) {
                writer.Write(" bldLvl=\"");
                ElementBase.WriteValue(writer, this.bldLvl);
                writer.Write("\"");
            }

            if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.animBg, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.animBgSpecified) {
                writer.Write(" animBg=\"");
                ElementBase.WriteValue(writer, this.animBg);
                writer.Write("\"");
            }

            if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.autoUpdateAnimBg, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true"))) || this.autoUpdateAnimBgSpecified) {
                writer.Write(" autoUpdateAnimBg=\"");
                ElementBase.WriteValue(writer, this.autoUpdateAnimBg);
                writer.Write("\"");
            }

            if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.rev, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.revSpecified) {
                writer.Write(" rev=\"");
                ElementBase.WriteValue(writer, this.rev);
                writer.Write("\"");
            }

            // This is an ordinal string comparison, so "Indefinite" with a capital letter counts
            // as different from the default and is written.
            if (this.advAuto != global::System.Convert.ToString("indefinite", global::System.Globalization.CultureInfo.InvariantCulture) || this.advAutoSpecified) {
                writer.Write(" advAuto=\"");
                ElementBase.WriteValue(writer, this.advAuto);
                writer.Write("\"");
            }
        }

        /// <summary>
        /// Serializes the children of the object to the given TextWriter.
        /// </summary>
        /// <param name="writer">The TextWriter to which the given attributes should be serialized.</param>
        public override void WriteChildren(global::System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            this.WriteChildElements(writer, context);
        }
        
        public void WriteChildElements(global::System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext options)
        {
            // The newline is written even when there is no tmplLst.
            writer.Write("\n");
            {
                // Bounded; no choice to consider.
                if (this.tmplLst is object) {
                    // tmplLst is optional and is written only when one was read or assigned.
                    this.tmplLst.Write(writer, "tmplLst", "http://schemas.openxmlformats.org/presentationml/2006/main", options);
                }
            }
        }
        #pragma warning restore 1591
        #endregion

        /// <summary>
        /// Copies every value and flag so the copy writes the same attributes as the original;
        /// tmplLst is copied through its own CloneTemplates call, and not shared.
        /// </summary>
        public global::RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildParagraph CloneTyped()
        {
            global::RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildParagraph retVal = new global::RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildParagraph();
            retVal.spid = this.spid;
            retVal.spidSpecified = this.spidSpecified;
            retVal.grpId = this.grpId;
            retVal.grpIdSpecified = this.grpIdSpecified;
            retVal.uiExpand = this.uiExpand;
            retVal.uiExpandSpecified = this.uiExpandSpecified;
            retVal.build = this.build;
            retVal.buildSpecified = this.buildSpecified;
            retVal.bldLvl = this.bldLvl;
            retVal.bldLvlSpecified = this.bldLvlSpecified;
            retVal.animBg = this.animBg;
            retVal.animBgSpecified = this.animBgSpecified;
            retVal.autoUpdateAnimBg = this.autoUpdateAnimBg;
            retVal.autoUpdateAnimBgSpecified = this.autoUpdateAnimBgSpecified;
            retVal.rev = this.rev;
            retVal.revSpecified = this.revSpecified;
            retVal.advAuto = this.advAuto;
            retVal.advAutoSpecified = this.advAutoSpecified;
            retVal.tmplLst = tmplLst == null ? (TemplateList)null : tmplLst.CloneTemplates();
            return retVal;
        }

        public override ElementBase CloneElement() { return CloneTyped(); }

    }
}
