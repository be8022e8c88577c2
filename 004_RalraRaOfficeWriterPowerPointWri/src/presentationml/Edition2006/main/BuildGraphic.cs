/*
 * Reads and writes one PresentationML build element that carries the spid, grpId, uiExpand and bld
 * attributes and writes no child content. The reader constructor copies each non-empty attribute
 * into its field and raises the matching Specified flag, then walks the remaining nodes through
 * the base ProcessElement. WriteAttributes always emits spid and grpId, and emits uiExpand and bld
 * only when they differ from the defaults ResetState assigns or were present in the input.
 * CloneBuildGraphic copies every value and flag pair into a new instance.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Xml;

    internal partial class BuildGraphic : ElementBase
    {
        public BuildGraphic()
        {
        }

        public BuildGraphic(XmlReader reader)
            : base(reader)
        {
            // GetAttribute returns null when the attribute is absent, and the code treats an empty
            // value the same way: the field keeps its current value and its Specified flag stays
            // false.
            string value = reader.GetAttribute("spid", "");
            if (null != value)
            {
                if (value.Length > 0)
                {
                    mSpid = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                    mSpidSpecified = true;
                }
            }

            value = reader.GetAttribute("grpId", "");
            if (null != value)
            {
                if (value.Length > 0)
                {
                    // Convert.ToUInt32 throws on text such as "-1", "abc" or "4294967296", so a
                    // malformed grpId stops construction with an exception.
                    mGrpId = System.Convert.ToUInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                    mGrpIdSpecified = true;
                }
            }

            value = reader.GetAttribute("uiExpand", "");
            if (null != value)
            {
                if (value.Length > 0)
                {
                    mUIExpand = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
                    mUIExpandSpecified = true;
                }
            }

            value = reader.GetAttribute("bld", "");
            if (null != value)
            {
                if (value.Length > 0)
                {
                    mBld = BldValue.Parse(value);
                    mBldSpecified = true;
                }
            }

            // skipped records that the previous pass called Skip, which already moves the reader
            // past the subtree; calling Read as well would drop the node Skip landed on.
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                    reader.Read();
                skipped = false;
                if (reader.NodeType != System.Xml.XmlNodeType.Element)
                    continue;
                // Only element nodes reach the base; when it returns true, the element's whole
                // subtree is passed over.
                skipped = base.ProcessElement(reader);
                if (skipped)
                    reader.Skip();
            }
        }

        /// <summary>
        /// These defaults must match the values WriteAttributes compares against, so that an
        /// attribute that was never read and still holds its default is left out of the output.
        /// </summary>
        protected override void ResetState()
        {
            mUIExpand = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
            mBld = BldValue.GetDefault();
        }

        protected override void InitializeState()
        {
        }

        protected override void ClearState()
        {
        }

        public override void WriteElement(TextWriter sw, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context, bool declareNamespaces)
        {
            WriteElementCore(sw, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context, declareNamespaces);
        }

        public override void WriteElement(TextWriter wr, string name, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            WriteElementCore(wr, name, "http://schemas.openxmlformats.org/presentationml/2006/main", context);
        }

        public override void WriteAttributes(TextWriter wr)
        {
            // spid and grpId have no default check and are written even when they were never read.
            wr.Write(" spid=\"");
            WriteValue(wr, mSpid);
            wr.Write("\"");
            wr.Write(" grpId=\"");
            WriteValue(wr, mGrpId);
            wr.Write("\"");

            // The attribute is written when it differs from false or was present in the input, so
            // an explicit uiExpand="false" is written back, while an absent one left at false is
            // dropped.
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(mUIExpand, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || mUIExpandSpecified)
            {
                wr.Write(" uiExpand=\"");
                WriteValue(wr, mUIExpand);
                wr.Write("\"");
            }

            if (BldValue.NotEqual(mBld, BldValue.GetDefault()) || mBldSpecified)
            {
                wr.Write(" bld=\"");
                WriteValue(wr, mBld);
                wr.Write("\"");
            }
        }

        /// <summary>
        /// Nothing is written here because this element has no children of its own.
        /// </summary>
        public override void WriteChildren(TextWriter wr, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
        }

        public BuildGraphic CloneBuildGraphic()
        {
            // Each value is copied together with its Specified flag so the clone writes the same
            // set of attributes as the source.
            BuildGraphic copy = new BuildGraphic();
            copy.mSpid = mSpid;
            copy.mSpidSpecified = mSpidSpecified;
            copy.mGrpId = mGrpId;
            copy.mGrpIdSpecified = mGrpIdSpecified;
            copy.mUIExpand = mUIExpand;
            copy.mUIExpandSpecified = mUIExpandSpecified;
            copy.mBld = mBld;
            copy.mBldSpecified = mBldSpecified;
            return copy;
        }

        public override ElementBase CloneElement()
        {
            return CloneBuildGraphic();
        }
    }
}
