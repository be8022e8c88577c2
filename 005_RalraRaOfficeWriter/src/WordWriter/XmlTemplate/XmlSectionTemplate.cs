/*
 * A template node that exposes no content positions and an empty XPath address. Rendering it
 * writes only an optional content-control wrapper and marks the bound data as consumed.
 */
using System.Collections.Generic;
using System.Xml;

using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class XmlSectionTemplate : TemplateNode, IElementSource
    {
        public XmlSectionTemplate(NamedRangeContainer container, RenderOptions options) : base(container, options)
        { }

        public override IEnumerable<ContentElement> GetPositionsDescendants()
        {
            yield break;
        }

        public override IEnumerable<ContentElement> GetPositions()
        {
            yield break;
        }

        IEnumerable<ContentElement> IElementSource.GetPositions()
        {
            return GetPositions();
        }

        public override string GetXPathAddress()
        {
            return string.Empty;
        }

        public override void Transform(XmlWriter writer, PartWriter odc, UIContentControlData data)
        {
            // When content controls are preserved, the start tag, properties and content start are
            // written here, and the matching end follows the data step, so the wrapper has no
            // content.
            if (FieldContext.IsPreservingContentControls())
            {
                TemplateNode.WriteSdtStart(writer);
                SdtPropertiesWriter.Write(writer, odc);
                TemplateNode.WriteSdtContentStart(writer);
            }

            // Data is consumed at most once here; null or already-consumed data is left alone.
            if (data != null && !data.IsConsumed())
            {
                data.Consume();
            }

            if (FieldContext.IsPreservingContentControls())
            {
                TemplateNode.WriteSdtEnd(writer);
            }
        }

        public override void Transform(XmlWriter writer)
        {
        }
    }
}
