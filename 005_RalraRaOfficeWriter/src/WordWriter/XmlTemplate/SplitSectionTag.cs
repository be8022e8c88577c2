/*
 * Renders a split-section container under a control tag whose name differs per instance, passes
 * its split flag to the sectPr stripping step before the base write, and emits an empty w:p for
 * each empty paragraph.
 */
using System.Xml;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    class SplitSectionTag : XmlContainer
    {
        /// <summary>
        /// Shared by every instance: the base constructor reads it before the constructor body
        /// increments it, so the first tag is the prefix plus 0 and the second the prefix plus 1.
        /// </summary>
        static int mInstances;
        bool mSplit;

        public SplitSectionTag(XmlNodeCursor data, LinkedSequence<FieldNode.StackEntry> stack, RunAdder adder, bool split)
            : base(new BookmarkTags.ControlTag(TagNames.SplitSectionPrefix + mInstances), data, stack, adder)
        {
            mSplit = split;
            mInstances++;
            // The floater holds one XML fragment value, read from a single empty splitheaderfooter
            // element.
            mFloater = new Miscellaneous();
            mFloater.Add(new XmlFragmentValue(new XmlTextReader(new System.IO.StringReader("<splitheaderfooter/>"))));
        }

        protected override void PrepareSectionContext(ParagraphNode paragraph)
        {
            ((NodeAccessor<TagNode>)paragraph).HandleEndTag();
            base.PrepareSectionContext(paragraph);
        }

        public override void WriteSplitSection(XmlWriter aFoster, RenderContext contextHook)
        {
            // Stripping runs with the flag set at construction, before any base output.
            XmlValueWriter.HandleSectPrStripping(aFoster, mSplit);
            base.WriteSplitSection(aFoster, contextHook);
        }

        protected override void WriteSplitEmptyParagraph(XmlWriter writer)
        {
            writer.WriteStartElement("w:p");
            writer.WriteEndElement();
        }
        protected override void WriteSplitClosing(XmlWriter writer)
        {
        }
    }
}
