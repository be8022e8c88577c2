/*
 * Base for table and row nodes. It records the drawing node's cursor as an anchor, with a cloned
 * origin. When TryMatch meets a node whose cursor equals the anchor, it stores a cloned target.
 * Writing, paragraph dispatch and data advancing are delegated to the node held in content.
 * Segments collected while reading children build up in pendingItems and are handed out by
 * DrainItems.
 */
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers;
using System.Xml;
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	internal abstract partial class TableItemBase<TContent> : FieldNode, ICompletable where TContent : ContentNode
	{
		public TableItemBase(DrawingNode node, TableNode table, TemplateContext context)
			: base(context)
		{
			anchor = ((NodeAccessor<XmlNodeCursor>)node).GetValue();
			this.table = table;
			// Origin is taken through Clone. Anchor keeps the cursor as returned, and TryMatch
			// compares against it with ==.
			origin = ((NodeAccessor<XmlNodeCursor>)node).GetValue().Clone();
		}

		public override bool IsEmpty()
		{
			return !HasContent();
		}

		public XmlNodeCursor GetOrigin()
		{
			return origin;
		}

		public XmlNodeCursor GetTarget()
		{
			return target;
		}

		public void SetTarget(XmlNodeCursor cursor)
		{
			target = cursor;
		}

		public void Complete()
		{
		}

		void ICompletable.Finish()
		{
			Complete();
		}

		protected override bool TryMatch(DrawingNode node)
		{
			if (((NodeAccessor<XmlNodeCursor>)node).GetValue() == anchor)
			{
				target = ((NodeAccessor<XmlNodeCursor>)node).GetValue().Clone();
				return true;
			}
			return false;
		}

		protected override void Dispatch(ParagraphNode paragraph)
		{
			DispatchTo((FieldNode)content, paragraph);
		}

		public override void WriteContent(XmlWriter writer, RenderContext renderContext)
		{
			((FieldNode)content).WriteContent(writer, renderContext);
		}

		public override void WriteStart(XmlWriter writer)
		{
			((FieldNode)content).WriteStart(writer);
		}

		public LinkedSequence<FieldNode.Segment> DrainItems()
		{
			LinkedSequence<FieldNode.Segment> result = pendingItems;
			// A fresh list replaces the drained one, so segments returned by one DrainItems call
			// are not returned again.
			pendingItems = new LinkedSequence<FieldNode.Segment>();
			return result;
		}

		public bool TryAdvance(DataContext data, out IBindingCursor cursor)
		{
			return ((ContentNode)content).TryAdvance(data, out cursor);
		}

		public void Advance(DataContext data, int count)
		{
			((ContentNode)content).Advance(data, count);
		}
	}
}
