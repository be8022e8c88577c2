/*
 * Renders one table cell. During paragraph dispatch it opens the cell element from the cell
 * cursor. When writing, it emits that start element, then the base content, then the end element.
 * The stored field value forms the body, and the header writes nothing.
 */
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Advancers;
using System.Xml;
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	internal partial class TableCellNode : ContentNode
	{
		public TableCellNode(BookmarkTag bookmark, XmlNodeCursor cellCursor, XmlNodeCursor contentCursor, LinkedSequence<FieldNode.Segment> items, FieldValue value, TemplateContext context)
			: base(bookmark, contentCursor, items, context)
		{
			this.cellCursor = cellCursor;
			fieldValue = value;
		}

		protected override void Dispatch(ParagraphNode paragraph)
		{
			// Dispatch must run before WriteContent, because WriteContent writes startElement
			// first.
			startElement = paragraph.OpenElement(cellCursor);
			base.Dispatch(paragraph);
			((NodeAccessor<ParagraphState>)paragraph).GetValue();
		}

		public override void WriteContent(XmlWriter writer, RenderContext renderContext)
		{
			startElement.Write(writer);
			base.WriteContent(writer, renderContext);
			// Closes the element opened by startElement.Write, so start and end stay balanced
			// around the base content.
			writer.WriteEndElement();
		}

		protected override void WriteBody(XmlWriter writer)
		{
			fieldValue.Write(writer);
		}

		protected override void WriteHeader(XmlWriter writer)
		{
		}
	}
}
