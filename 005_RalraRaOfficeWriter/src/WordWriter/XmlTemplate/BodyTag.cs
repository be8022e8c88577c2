/*
 * Renders a body container: it opens a w:body element, lets the XmlContainer base write the
 * content, and emits an empty w:p for each empty paragraph.
 */
using System.Xml;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    class BodyTag : XmlContainer
    {
        public BodyTag(XmlNodeCursor data, LinkedSequence<FieldNode.StackEntry> stack, RunAdder adder)
            : base(new BookmarkTags.ControlTag(TagNames.BodyTagName), data, stack, adder) { }

        /// <summary>
        /// The paragraph's end tag is handled before the base prepares the context.
        /// </summary>
        protected override void PrepareContext(ParagraphNode paragraph)
        {
            ((NodeAccessor<TagNode>)paragraph).HandleEndTag();
            base.PrepareContext(paragraph);
        }

        public override void WriteBody(XmlWriter aFoster, RenderContext contextHook)
        {
            // Only the start of w:body is written here, with the base output nested inside it.
            aFoster.WriteStartElement("w:body");
            base.WriteBody(aFoster, contextHook);
        }

        protected override void WriteEmptyParagraph(XmlWriter writer)
        {
            writer.WriteStartElement("w:p");
            writer.WriteEndElement();
        }
        /// <summary>
        /// Writes nothing, so this class adds no closing markup.
        /// </summary>
        protected override void WriteClosing(XmlWriter writer)
        {
        }
    }
}
