/*
 * Reads and writes a paragraph build element: a set of optional attributes (spid, grpId, uiExpand,
 * build, bldLvl, animBg, autoUpdateAnimBg, rev, advAuto) plus an optional tmplLst child kept as a
 * TemplateListElement. The reader constructor stores each non-empty attribute and sets its
 * Specified flag, then scans the remaining nodes, letting the base ProcessElement claim elements
 * first and parsing tmplLst itself. ResetState supplies the defaults that WriteAttributes compares
 * against, so an attribute is written only when it differs from its default or was present in the
 * input, with spid and grpId always written. WriteChildren emits the template list after the
 * attributes, and CloneBuildParagraph copies every value and flag pair and clones the template
 * list.
 */
namespace RalraRa.OfficeWriter.PowerPointWriter.Parser.presentationml.Edition2006.main
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Xml;

    internal partial class BuildParagraph2 : ElementBase
    {
        public BuildParagraph2()
        {
        }

        public BuildParagraph2(XmlReader reader)
            : base(reader)
        {
            // A null result means the attribute is absent; an empty string is also ignored,
            // leaving the field and its Specified flag unchanged.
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

            value = reader.GetAttribute("build", "");
            if (null != value)
            {
                if (value.Length > 0)
                {
                    mBuild = BuildTypeValue.Parse(value);
                    mBuildSpecified = true;
                }
            }

            value = reader.GetAttribute("bldLvl", "");
            if (null != value)
            {
                if (value.Length > 0)
                {
                    // Convert.ToUInt32 throws for values such as "-2", "x" or anything above
                    // 4294967295, so a bad bldLvl ends construction.
                    mBldLvl = System.Convert.ToUInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                    mBldLvlSpecified = true;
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

            value = reader.GetAttribute("autoUpdateAnimBg", "");
            if (null != value)
            {
                if (value.Length > 0)
                {
                    mAutoUpdateAnimBg = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
                    mAutoUpdateAnimBgSpecified = true;
                }
            }

            value = reader.GetAttribute("rev", "");
            if (null != value)
            {
                if (value.Length > 0)
                {
                    mRev = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse(value);
                    mRevSpecified = true;
                }
            }

            value = reader.GetAttribute("advAuto", "");
            if (null != value)
            {
                if (value.Length > 0)
                {
                    // advAuto is kept as raw text; Convert.ToString hands the string back
                    // unchanged, and nothing here checks its format.
                    mAdvAuto = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                    mAdvAutoSpecified = true;
                }
            }

            // skipped keeps the loop from calling Read right after Skip, which has already moved
            // the reader to the next node.
            bool skipped = false;
            while (!reader.EOF)
            {
                if (!skipped)
                    reader.Read();
                skipped = false;
                if (reader.NodeType != System.Xml.XmlNodeType.Element)
                    continue;
                skipped = base.ProcessElement(reader);
                // The continue is needed so the switch never inspects the node Skip landed on;
                // that node is handled on the next pass without another Read.
                if (skipped)
                {
                    reader.Skip();
                    continue;
                }
                // Only tmplLst is recognized; other element names fall through, and the next Read
                // moves into their content, so their descendants are examined by later passes.
                switch (reader.LocalName)
                {
                    case "tmplLst":
                        {
                            // ReadSubtree yields a reader limited to this tmplLst element, and the
                            // Read call positions it on the start tag before TemplateListElement
                            // consumes it; a later tmplLst replaces any earlier one.
                            System.Xml.XmlReader lst = reader.ReadSubtree();
                            lst.Read();
                            mTmplLst = new TemplateListElement(lst);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Each default here has a matching comparison in WriteAttributes; changing one without the
        /// other would make defaulted attributes appear in the output or vanish from it.
        /// </summary>
        protected override void ResetState()
        {
            mUIExpand = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
            mBuild = BuildTypeValue.GetDefault();
            // bldLvl defaults to 1, parsed with the invariant culture like the attribute itself.
            mBldLvl = System.Convert.ToUInt32("1", System.Globalization.CultureInfo.InvariantCulture);
            mAnimBg = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
            // autoUpdateAnimBg is the only flag here that defaults to true, so it is written only
            // when false or explicitly present.
            mAutoUpdateAnimBg = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true");
            mRev = RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false");
            // advAuto defaults to the literal "indefinite", and WriteAttributes compares against
            // that same text.
            mAdvAuto = System.Convert.ToString("indefinite", System.Globalization.CultureInfo.InvariantCulture);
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
            // spid and grpId carry no default check and are always written.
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

            if (BuildTypeValue.NotEqual(mBuild, BuildTypeValue.GetDefault()) || mBuildSpecified)
            {
                wr.Write(" build=\"");
                WriteValue(wr, mBuild);
                wr.Write("\"");
            }

            // With no bldLvl in the input and the default of 1 in place, the attribute is omitted;
            // bldLvl="3" is written, and so is an explicit bldLvl="1" because its Specified flag
            // is set.
            if (mBldLvl != System.Convert.ToUInt32("1", System.Globalization.CultureInfo.InvariantCulture) || mBldLvlSpecified)
            {
                wr.Write(" bldLvl=\"");
                WriteValue(wr, mBldLvl);
                wr.Write("\"");
            }

            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(mAnimBg, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || mAnimBgSpecified)
            {
                wr.Write(" animBg=\"");
                WriteValue(wr, mAnimBg);
                wr.Write("\"");
            }

            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(mAutoUpdateAnimBg, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("true"))) || mAutoUpdateAnimBgSpecified)
            {
                wr.Write(" autoUpdateAnimBg=\"");
                WriteValue(wr, mAutoUpdateAnimBg);
                wr.Write("\"");
            }

            if (RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.IsTrue(RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.NotEqual(mRev, RalraRa.OfficeWriter.PowerPointWriter.Parser.BooleanConverter.Parse("false"))) || mRevSpecified)
            {
                wr.Write(" rev=\"");
                WriteValue(wr, mRev);
                wr.Write("\"");
            }

            // The string != is an ordinal comparison, so "Indefinite" with a capital letter counts
            // as different and is written.
            if (mAdvAuto != System.Convert.ToString("indefinite", System.Globalization.CultureInfo.InvariantCulture) || mAdvAutoSpecified)
            {
                wr.Write(" advAuto=\"");
                WriteValue(wr, mAdvAuto);
                wr.Write("\"");
            }
        }

        public override void WriteChildren(TextWriter wr, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            // Children go through WriteChildElements, which writes the tmplLst child.
            WriteChildElements(wr, context);
        }

        public void WriteChildElements(TextWriter wr, RalraRa.OfficeWriter.PowerPointWriter.Parser.WriteContext context)
        {
            // The newline is written even when there is no template list, so an element without
            // tmplLst still gets content between its tags.
            wr.Write("\n");
            if (mTmplLst != null)
            {
                // The template list is written under the element name tmplLst in the
                // presentationml main namespace.
                mTmplLst.Write(wr, "tmplLst", "http://schemas.openxmlformats.org/presentationml/2006/main", context);
            }
        }

        public BuildParagraph2 CloneBuildParagraph()
        {
            // The copy starts from the parameterless constructor and receives each attribute value
            // with its Specified flag, so it writes the same attributes as the source.
            BuildParagraph2 copy = new BuildParagraph2();
            copy.mSpid = mSpid;
            copy.mSpidSpecified = mSpidSpecified;
            copy.mGrpId = mGrpId;
            copy.mGrpIdSpecified = mGrpIdSpecified;
            copy.mUIExpand = mUIExpand;
            copy.mUIExpandSpecified = mUIExpandSpecified;
            copy.mBuild = mBuild;
            copy.mBuildSpecified = mBuildSpecified;
            copy.mBldLvl = mBldLvl;
            copy.mBldLvlSpecified = mBldLvlSpecified;
            copy.mAnimBg = mAnimBg;
            copy.mAnimBgSpecified = mAnimBgSpecified;
            copy.mAutoUpdateAnimBg = mAutoUpdateAnimBg;
            copy.mAutoUpdateAnimBgSpecified = mAutoUpdateAnimBgSpecified;
            copy.mRev = mRev;
            copy.mRevSpecified = mRevSpecified;
            copy.mAdvAuto = mAdvAuto;
            copy.mAdvAutoSpecified = mAdvAutoSpecified;
            // The template list is cloned through CloneTemplates instead of sharing the reference,
            // and a missing list stays null.
            copy.mTmplLst = (mTmplLst == null) ? null : mTmplLst.CloneTemplates();
            return copy;
        }

        public override ElementBase CloneElement()
        {
            // This returns the typed clone as ElementBase so code that knows only the base type
            // still gets a full BuildParagraph2 copy.
            return CloneBuildParagraph();
        }
    }
}
