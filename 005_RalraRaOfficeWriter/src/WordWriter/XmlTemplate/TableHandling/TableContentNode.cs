/*
 * Wraps a run of segments in a bookmark. The header writes the bookmark start. The body resets the
 * bookmark and writes its start again. WriteContent writes the bookmark end after the base
 * content. During paragraph dispatch, a paragraph left incomplete is attached to the last child.
 */
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Advancers;
using System.Xml;
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	internal partial class TableContentNode : ContentNode
	{
		public TableContentNode(BookmarkTag bookmark, LinkedSequence<FieldNode.Segment> items, XmlNodeCursor cursor, TemplateContext context)
			: base(bookmark, cursor, items, context)
		{
			this.bookmark = bookmark;
		}

		protected override void Dispatch(ParagraphNode paragraph)
		{
			base.Dispatch(paragraph);
			if (!paragraph.IsComplete())
			{
				// Requires at least one child after base dispatch, since the index is Count - 1.
				// The unfinished paragraph continues in the newest child.
				paragraph.Attach(children[children.Count - 1]);
			}
		}

		public override void WriteContent(XmlWriter writer, RenderContext renderContext)
		{
			base.WriteContent(writer, renderContext);
			bookmark.WriteEnd(writer);
		}

		protected override void WriteBody(XmlWriter writer)
		{
			bookmark.Reset();
			bookmark.WriteStart(writer);
		}

		protected override void WriteHeader(XmlWriter writer)
		{
			bookmark.WriteStart(writer);
		}
	}
}
