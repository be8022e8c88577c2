/*
 * Holds the attributes of an OLE chart build entry in the presentationml namespace. It has the
 * same read, default and write cycle as the graphic build entry, plus an animBg attribute. The
 * reading constructor copies spid, grpId, uiExpand, bld and animBg into fields, and each has a
 * flag set when the attribute was present and non-empty. ResetState gives uiExpand, bld and animBg
 * their defaults. WriteAttributes emits each of those three only when the value differs from its
 * default or its flag is set, while spid and grpId are always emitted. CloneTyped copies values
 * and flags so a clone writes the same attributes.
 */
using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    // This is a complex child element that has attributes of:
    //
    //    animBg : ST_TLBoolean
    //    bld : OleBuildConverter
    //    grpId : UInt32
    //    spid : String
    //    uiExpand : Boolean

    internal partial class BuildOleChart : ElementBase
    {
        /// <summary>
        /// Each value/flag pair is filled only by the reading constructor or by CloneTyped. The
        /// flag records that the attribute appeared in the source, so it can be written even when
        /// equal to its default.
        /// </summary>
        private global::System.String spid;
        private global::System.Boolean spidSpecified;
        private global::System.UInt32 grpId;
        private global::System.Boolean grpIdSpecified;
        private global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter uiExpand;
        private global::System.Boolean uiExpandSpecified;
        /// <summary>
        /// bld uses OleBuildConverter, whose default comes from OleBuildConverter.GetDefault().
        /// </summary>
        private OleBuildConverter bld;
        private global::System.Boolean bldSpecified;
        /// <summary>
        /// animBg defaults to the value parsed from "true", unlike uiExpand, which defaults to
        /// "false".
        /// </summary>
        private global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter animBg;
        private global::System.Boolean animBgSpecified;

        /// <summary>
        /// Every Specified flag starts false here; CloneTyped relies on this constructor and
        /// overwrites the fields afterwards.
        /// </summary>
        public BuildOleChart()
            : base()
        {
        }

        /// <summary>
        /// Reads all five attributes while the reader sits on the start tag, then walks the
        /// remaining nodes of the element.
        /// </summary>
        public BuildOleChart(global::System.Xml.XmlReader source)
            : base(source)
        {
            {
                string value = source.GetAttribute("spid", "");
                // Null (attribute absent) and "" are handled alike: nothing is assigned and the
                // Specified flag stays false.
                if (value is null|| (value.Length <= 0)) {}
                else {
                    // Convert.ToString with a string argument returns that same text, so spid is
                    // stored verbatim.
                    this.spid = global::System.Convert.ToString(value, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.spidSpecified = true;
                }
            }

            {
                string value = source.GetAttribute("grpId", "");
                if (value is null|| (value.Length <= 0)) {}
                else {
                    // Throws FormatException for text such as "abc" and OverflowException for "-1"
                    // or values above 4294967295, ending construction.
                    this.grpId = global::System.Convert.ToUInt32(value, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.grpIdSpecified = true;
                }
            }

            {
                string value = source.GetAttribute("uiExpand", "");
                if (value is null|| (value.Length <= 0)) {}
                else {
                    // The Specified flag is set whatever value is parsed, so even a value equal to
                    // the default is remembered as present.
                    this.uiExpand = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
                    this.uiExpandSpecified = true;
                }
            }

            {
                string value = source.GetAttribute("bld", "");
                if (value is null|| (value.Length <= 0)) {}
                else {
                    // Parsing is left to OleBuildConverter.Parse; only a non-empty value reaches
                    // it.
                    this.bld = OleBuildConverter.Parse(value);
                    this.bldSpecified = true;
                }
            }

            {
                string value = source.GetAttribute("animBg", "");
                // Same absent-or-empty test; an element without animBg keeps whatever default it
                // already holds.
                if (value is null|| (value.Length <= 0)) {}
                else {
                    this.animBg = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
                    this.animBgSpecified = true;
                }
            }

            // Loops until EOF, offering each element node to ProcessElement. A true return makes
            // the loop skip that element's subtree, and other node types are read past.
            global::System.Xml.XmlReader reader = source;
            bool ownsReader = false;
            while (!reader.EOF) {
                // A skipped element already leaves the reader on the next node.
                if (!ownsReader)
                    reader.Read();
                ownsReader = false;
                if (reader.NodeType == global::System.Xml.XmlNodeType.Element) {
                    ownsReader = this.ProcessElement(reader);
                    if (ownsReader)
                        reader.Skip();
                }
            }
        }

        #region Default Values
        #pragma warning disable 1591

        /// <summary>
        /// These defaults are the baselines WriteAttributes compares against; changing one here
        /// without changing its literal there would emit or drop attributes unexpectedly.
        /// </summary>
        protected override void ResetState()
        {
            this.uiExpand = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
            this.bld = OleBuildConverter.GetDefault();
            // animBg is the only default here parsed from "true".
            this.animBg = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true");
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
            // Passes the presentationml main namespace URI through to WriteElementCore.
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        /// <summary>
        /// Serializes the Element to the given TextWriter.
        /// </summary>
        /// <param name="writer">The TextWriter to which the given attributes should be serialized.</param>
        /// <param name="declareNamespaces"><c>true</c> if the mc:Ignorable attribute should be included in the serialized output, <c>false</c> otherwise.</param>
        public override void WriteElement(global::System.IO.TextWriter writer, global::System.String name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
        {
            // Same as above, with declareNamespaces forwarded so the caller decides on
            // mc:Ignorable.
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        /// <summary>
        /// Serializes the attributes of the Element to the given TextWriter.
        /// </summary>
        /// <param name="writer">The TextWriter to which the given attributes should be serialized.</param>
        public override void WriteAttributes(global::System.IO.TextWriter writer)
        {
            // spid and grpId carry no default or flag check and are written on every call from the
            // current field values.
            writer.Write(" spid=\"");
            ElementBase.WriteValue(writer, this.spid);
            writer.Write("\"");

            writer.Write(" grpId=\"");
            ElementBase.WriteValue(writer, this.grpId);
            writer.Write("\"");

            // uiExpand is written when it is not "false" or when it was read from the source.
            if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.uiExpand, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.uiExpandSpecified) {
                writer.Write(" uiExpand=\"");
                ElementBase.WriteValue(writer, this.uiExpand);
                writer.Write("\"");
            }

            // bld is written when it differs from OleBuildConverter.GetDefault() or was read from
            // the source.
            if (OleBuildConverter.NotEqual(this.bld, OleBuildConverter.GetDefault()) || this.bldSpecified) {
                writer.Write(" bld=\"");
                ElementBase.WriteValue(writer, this.bld);
                writer.Write("\"");
            }

            // Example: if animBg is read as "false", it differs from the "true" baseline and is
            // written. If animBg is read as "true", it is still written because its flag is set.
            // If the element is read without animBg, it keeps true and nothing is written.
            if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.animBg, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("true"))) || this.animBgSpecified) {
                writer.Write(" animBg=\"");
                ElementBase.WriteValue(writer, this.animBg);
                writer.Write("\"");
            }
        }

        /// <summary>
        /// Serializes the children of the object to the given TextWriter.
        /// </summary>
        /// <param name="writer">The TextWriter to which the given attributes should be serialized.</param>
        public override void WriteChildren(global::System.IO.TextWriter writer, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
        }
        #pragma warning restore 1591
        #endregion

        /// <summary>
        /// Copies all five values with their flags so the clone reproduces the same attribute
        /// output.
        /// </summary>
        public global::RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildOleChart CloneTyped()
        {
            global::RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildOleChart retVal = new global::RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildOleChart();
            retVal.spid = this.spid;
            retVal.spidSpecified = this.spidSpecified;
            retVal.grpId = this.grpId;
            retVal.grpIdSpecified = this.grpIdSpecified;
            retVal.uiExpand = this.uiExpand;
            retVal.uiExpandSpecified = this.uiExpandSpecified;
            retVal.bld = this.bld;
            retVal.bldSpecified = this.bldSpecified;
            retVal.animBg = this.animBg;
            retVal.animBgSpecified = this.animBgSpecified;
            return retVal;
        }

        /// <summary>
        /// Returns the typed clone through the ElementBase signature.
        /// </summary>
        public override ElementBase CloneElement() { return CloneTyped(); }

    }
}
