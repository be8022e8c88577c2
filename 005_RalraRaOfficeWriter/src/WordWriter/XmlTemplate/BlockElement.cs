/*
 * Template node with no children and no text whose only effect when rendered is to consume one
 * item from the data cursor, optionally wrapped in its own tags; WriteSelected writes nothing.
 */
using System.Collections.Generic;
using System.Xml;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
	internal class BlockElement : TemplateNode, INode
	{
		public BlockElement(ContentControlTag tag, TemplateContext context)
			: base(tag, context)
		{
		}

		public override IEnumerable<TemplateItem> GetChildren()
		{
			yield break;
		}

		public override IEnumerable<TemplateItem> GetChildrenReversed()
		{
			yield break;
		}

		IEnumerable<TemplateItem> INode.GetChildrenReversed()
		{
			return GetChildrenReversed();
		}

		public override string GetText()
		{
			return string.Empty;
		}

		public override void WriteContent(XmlWriter writer, RenderContext context, ContentNode data)
		{
			if (RenderFlags.KeepTags())
			{
				TemplateNode.WriteStart(writer);
				ContentRenderer.Render(writer, context);
				TemplateNode.WriteContentStart(writer);
			}
			// Steps the data cursor once, skipping the step when there is no data or the cursor is
			// already at the end.
			if (data != null && !data.IsAtEnd())
			{
				data.Advance();
			}
			if (RenderFlags.KeepTags())
			{
				TemplateNode.WriteEnd(writer);
			}
		}

		public override void WriteSelected(XmlWriter writer)
		{
		}
	}
}
