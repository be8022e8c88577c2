/*
 * Holds the attributes of a graphic build entry in the presentationml namespace. The reading
 * constructor copies spid, grpId, uiExpand and bld into fields. Each field is paired with a flag
 * that is set when the attribute was present and non-empty. ResetState supplies defaults for
 * uiExpand and bld. WriteAttributes writes those two only when the value differs from that default
 * or the flag is set, while spid and grpId are written on every call. CloneTyped copies every
 * value with its flag, so a clone writes the same attribute set, and the element writes no child
 * content.
 */
using System;
using System.Xml;
using System.IO;
using RalraRa.OfficeWriter.PowerPointWriter.Parser;

namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main
{
    // This is a complex child element that has attributes of:
    //
    //    bld : GraphicBuildConverter
    //    grpId : UInt32
    //    spid : String
    //    uiExpand : Boolean

    internal partial class BuildGraphic : ElementBase
    {
        /// <summary>
        /// Each value field has a Specified partner. Only the reading constructor sets these flags,
        /// and CloneTyped copies them; the flag is what lets an attribute equal to its default
        /// still be written back.
        /// </summary>
        private global::System.String spid;
        private global::System.Boolean spidSpecified;
        private global::System.UInt32 grpId;
        private global::System.Boolean grpIdSpecified;
        /// <summary>
        /// Stored as an OnOffConverter rather than a bool; its default is the value ResetState
        /// parses from "false".
        /// </summary>
        private global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter uiExpand;
        private global::System.Boolean uiExpandSpecified;
        /// <summary>
        /// Default comes from GraphicBuildConverter.GetDefault(), the same value WriteAttributes
        /// compares against.
        /// </summary>
        private GraphicBuildConverter bld;
        private global::System.Boolean bldSpecified;

        /// <summary>
        /// Leaves every Specified flag false; CloneTyped starts from this constructor and then
        /// copies fields in.
        /// </summary>
        public BuildGraphic()
            : base()
        {
        }

        /// <summary>
        /// Attributes are read first, while the reader is still on this element's start tag, and
        /// only then does the loop move forward through the child nodes.
        /// </summary>
        public BuildGraphic(global::System.Xml.XmlReader source)
            : base(source)
        {
            {
                string value = source.GetAttribute("spid", "");
                // A missing attribute (null) and an empty one are treated the same: the field
                // keeps its prior value and the flag stays false.
                if (value is null|| (value.Length <= 0)) {}
                else {
                    // Convert.ToString on a string returns it unchanged, so spid keeps the
                    // attribute text exactly.
                    this.spid = global::System.Convert.ToString(value, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.spidSpecified = true;
                }
            }

            {
                string value = source.GetAttribute("grpId", "");
                if (value is null|| (value.Length <= 0)) {}
                else {
                    // Convert.ToUInt32 throws FormatException for non-numeric text and
                    // OverflowException for values such as "-1" or anything above 4294967295, so a
                    // bad grpId aborts construction.
                    this.grpId = global::System.Convert.ToUInt32(value, global::System.Globalization.CultureInfo.InvariantCulture);
                    this.grpIdSpecified = true;
                }
            }

            {
                string value = source.GetAttribute("uiExpand", "");
                if (value is null|| (value.Length <= 0)) {}
                else {
                    this.uiExpand = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse(value);
                    this.uiExpandSpecified = true;
                }
            }

            {
                string value = source.GetAttribute("bld", "");
                if (value is null|| (value.Length <= 0)) {}
                else {
                    this.bld = GraphicBuildConverter.Parse(value);
                    this.bldSpecified = true;
                }
            }

            // Every element node met before EOF is offered to ProcessElement. When it returns
            // true, the element's whole subtree is skipped. Text, whitespace and end tags are
            // simply read past.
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
        /// The literals here must match the ones WriteAttributes compares with, or values equal to
        /// the real default would start being written out.
        /// </summary>
        protected override void ResetState()
        {
            this.uiExpand = global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false");
            this.bld = GraphicBuildConverter.GetDefault();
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
            // Supplies the presentationml main namespace URI and leaves the element output to
            // WriteElementCore.
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        /// <summary>
        /// Serializes the Element to the given TextWriter.
        /// </summary>
        /// <param name="writer">The TextWriter to which the given attributes should be serialized.</param>
        /// <param name="declareNamespaces"><c>true</c> if the mc:Ignorable attribute should be included in the serialized output, <c>false</c> otherwise.</param>
        public override void WriteElement(global::System.IO.TextWriter writer, global::System.String name, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
        {
            // Same as above, but forwards declareNamespaces so the caller decides whether
            // mc:Ignorable is emitted.
            this.WriteElementCore(writer, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        /// <summary>
        /// Serializes the attributes of the Element to the given TextWriter.
        /// </summary>
        /// <param name="writer">The TextWriter to which the given attributes should be serialized.</param>
        public override void WriteAttributes(global::System.IO.TextWriter writer)
        {
            // spid and grpId have no default or flag test, so they are written on every call with
            // whatever the fields hold, even if no attribute was ever read.
            writer.Write(" spid=\"");
            ElementBase.WriteValue(writer, this.spid);
            writer.Write("\"");

            writer.Write(" grpId=\"");
            ElementBase.WriteValue(writer, this.grpId);
            writer.Write("\"");

            // Example: if uiExpand is read as "false", the flag is set and uiExpand="false" is
            // still written. If the element is read without uiExpand, it keeps the default and the
            // attribute is left out.
            if (global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.IsTrue(global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.NotEqual(this.uiExpand, global::RalraRa.OfficeWriter.PowerPointWriter.Parser.OnOffConverter.Parse("false"))) || this.uiExpandSpecified) {
                writer.Write(" uiExpand=\"");
                ElementBase.WriteValue(writer, this.uiExpand);
                writer.Write("\"");
            }

            // Same rule for bld, measured against GraphicBuildConverter.GetDefault().
            if (GraphicBuildConverter.NotEqual(this.bld, GraphicBuildConverter.GetDefault()) || this.bldSpecified) {
                writer.Write(" bld=\"");
                ElementBase.WriteValue(writer, this.bld);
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
        /// Copies each value together with its flag, so the clone omits and emits exactly the same
        /// attributes as this instance.
        /// </summary>
        public global::RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildGraphic CloneTyped()
        {
            global::RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildGraphic retVal = new global::RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Schema2006.main.BuildGraphic();
            retVal.spid = this.spid;
            retVal.spidSpecified = this.spidSpecified;
            retVal.grpId = this.grpId;
            retVal.grpIdSpecified = this.grpIdSpecified;
            retVal.uiExpand = this.uiExpand;
            retVal.uiExpandSpecified = this.uiExpandSpecified;
            retVal.bld = this.bld;
            retVal.bldSpecified = this.bldSpecified;
            return retVal;
        }

        /// <summary>
        /// Exposes CloneTyped through the ElementBase signature so callers holding the base type
        /// get a BuildGraphic back.
        /// </summary>
        public override ElementBase CloneElement() { return CloneTyped(); }

    }
}
