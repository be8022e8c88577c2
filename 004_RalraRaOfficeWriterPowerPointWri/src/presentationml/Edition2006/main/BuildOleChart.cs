/*
 * Reads and writes a chart build element with spid, grpId, uiExpand, bld and animBg attributes and
 * no child content. The reader constructor stores each non-empty attribute and sets its Specified
 * flag, then hands the remaining element nodes to the base ProcessElement. ResetState supplies the
 * defaults: uiExpand false, bld from DiagramBuildValue.GetDefault and animBg true. WriteAttributes
 * compares each optional field with those same defaults and writes it only when it differs or was
 * read from input. The clone methods copy every value and flag pair.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Xml;

    internal partial class BuildOleChart : ElementBase
    {
        public BuildOleChart()
        {
        }

        public BuildOleChart(XmlReader reader)
            : base(reader)
        {
            // An absent attribute gives null and an empty one is ignored as well; in both cases
            // the field and its Specified flag are left untouched.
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
                    // Convert.ToUInt32 throws for negative, non-numeric or out-of-range text,
                    // ending construction.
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
                    // Here bld is parsed by DiagramBuildValue, so the accepted values and the
                    // default used in WriteAttributes come from that type rather than from
                    // BldValue.
                    mBld = DiagramBuildValue.Parse(value);
                    mBldSpecified = true;
                }
            }

            value = reader.GetAttribute("animBg", "");
            if (null != value)
            {
                if (value.Length > 0)
                {
                    mAnimBg = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
                    mAnimBgSpecified = true;
                }
            }

            // When Skip has just run, the reader already sits on the next node, so the flag
            // suppresses the Read at the top of the next pass to avoid losing that node.
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                    reader.Read();
                skipped = false;
                if (reader.NodeType != System.Xml.XmlNodeType.Element)
                    continue;
                // The base sees each element node; a true result means the subtree is passed over
                // with Skip.
                skipped = base.ProcessElement(reader);
                if (skipped)
                    reader.Skip();
            }
        }

        /// <summary>
        /// Unlike uiExpand, animBg defaults to true, so WriteAttributes omits it only while it is
        /// still true and was not read.
        /// </summary>
        protected override void ResetState()
        {
            mUIExpand = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
            mBld = DiagramBuildValue.GetDefault();
            mAnimBg = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true");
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
            // spid and grpId are written unconditionally, with whatever value the fields hold.
            wr.Write(" spid=\"");
            WriteValue(wr, mSpid);
            wr.Write("\"");
            wr.Write(" grpId=\"");
            WriteValue(wr, mGrpId);
            wr.Write("\"");

            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(mUIExpand, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || mUIExpandSpecified)
            {
                wr.Write(" uiExpand=\"");
                WriteValue(wr, mUIExpand);
                wr.Write("\"");
            }

            if (DiagramBuildValue.NotEqual(mBld, DiagramBuildValue.GetDefault()) || mBldSpecified)
            {
                wr.Write(" bld=\"");
                WriteValue(wr, mBld);
                wr.Write("\"");
            }

            // An absent animBg stays true and is omitted; animBg="false" differs and is written;
            // animBg="true" in the input is also written because its Specified flag is set.
            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(mAnimBg, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true"))) || mAnimBgSpecified)
            {
                wr.Write(" animBg=\"");
                WriteValue(wr, mAnimBg);
                wr.Write("\"");
            }
        }

        public override void WriteChildren(TextWriter wr, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
        }

        public BuildOleChart CloneBuildOleChart()
        {
            // The copy starts from the parameterless constructor and receives every value along
            // with its Specified flag, so it writes the same attributes.
            BuildOleChart copy = new BuildOleChart();
            copy.mSpid = mSpid;
            copy.mSpidSpecified = mSpidSpecified;
            copy.mGrpId = mGrpId;
            copy.mGrpIdSpecified = mGrpIdSpecified;
            copy.mUIExpand = mUIExpand;
            copy.mUIExpandSpecified = mUIExpandSpecified;
            copy.mBld = mBld;
            copy.mBldSpecified = mBldSpecified;
            copy.mAnimBg = mAnimBg;
            copy.mAnimBgSpecified = mAnimBgSpecified;
            return copy;
        }

        /// <summary>
        /// This returns the typed clone as ElementBase so callers that only know the base type
        /// still get a BuildOleChart copy.
        /// </summary>
        public override ElementBase CloneElement()
        {
            return CloneBuildOleChart();
        }
    }
}
