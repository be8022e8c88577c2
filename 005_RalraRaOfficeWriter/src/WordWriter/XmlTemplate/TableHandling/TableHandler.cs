/*
 * Sets up a table's handling from its start node. A TableBookmarkKey is built from the bookmark
 * tokens, and then either the start node is consumed or a BookmarkNode over it is registered,
 * depending on the key's iteration count and whether that bookmark node matches. After that the
 * handler records its target, any table-properties node, the table's start and grid, then
 * deactivates itself and flushes the table's pending work. TryMatch fills in the grid from the
 * first row start if the table element gave none, and ProcessBookmark passes bookmarks to the
 * parent FieldNode before registering top-level keys not yet processed.
 */
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
    #region The TableHandler class

    internal partial class TableHandler : TableItemBase<TableCellNode>
    {
		private LinkedSequence<FieldNode.CellEntry> ms;

		/// <summary>
		/// Constructs the handler for a table and registers its bookmark nodes.
		/// </summary>
		/// <param name="node">the node the table starts at</param>
		/// <param name="table">the table that owns this handler</param>
		/// <param name="tokens">the bookmark tokens that apply to the table</param>
		/// <param name="context">the template context</param>
		public TableHandler(DrawingNode node, TableNode table, LinkedSequence<BookmarkToken> tokens, TemplateContext context) : base(node, table, context)
		{
			table.SetCurrentTag(this);
			WordElements.Element element = node.Current.Element;

			TableBookmarkKey key;
			if (tokens.Count != 0)
				key = new TableBookmarkKey(node, tokens, context);
			else
				key = new TableBookmarkKey(node, context);
			tableStart = key.Start;

			// With zero or negative iterations no BookmarkNode is built; the start node is
			// consumed and the key is registered only when linked.
			if (key.MaxIterations <= 0)
			{
				if (key.IsLinked())
					AddNode(key.Start, key);
				Consume(node);
			}
			else
			{
				BookmarkNode bookmarkNode = new BookmarkNode(node, key, context);
				if (bookmarkNode.Matches())
				{
					// AddFirst puts the key's tokens at the front of Tokens, in reverse of their
					// order in the key.
					foreach (BookmarkToken token in key.Tokens)
					{
						Tokens.AddFirst(token);
					}
					key.Seal();
					if (key.IsLinked())
						AddNode(key.Start, key);
					AddNode(key.Start, bookmarkNode);
				}
				else
				{
					if (bookmarkNode.Inner != null)
						AddNode(bookmarkNode.Inner.Start, bookmarkNode.Inner);
					AddNode(bookmarkNode.Start, bookmarkNode);
					if (bookmarkNode.Inner != null && !bookmarkNode.Inner.IsProcessed())
					{
						TableBookmarkKey inner = (TableBookmarkKey)(object)bookmarkNode.Inner;
						AddNode(inner.Start, inner);
					}
					Consume(node);
				}
			}

			SetTarget(((NodeAccessor<XmlNodeCursor>)node).Target.Clone());
			if (element.HasProperties)
				AddNode(GetTarget().Clone(), new TablePropertiesNode(context, element));

			table.MarkStart(key.Start);
			key.Close();
			grid = ((WordElements.TableProperties)element.Properties).Grid;
			SetActive(false);
			table.FlushPending();
		}

		public LinkedSequence<FieldNode.CellEntry> Cells
		{
			set { ms = value; }
		}

		protected override bool TryMatch(DrawingNode node)
		{
			if (grid == null && node.Current.IsRowStart)
				grid = ((WordElements.TableProperties)node.Current.Element).Grid;
			return base.TryMatch(node);
		}

		public override bool ProcessBookmark(DrawingNode node, BookmarkKey key)
		{
			((FieldNode)parentNode).ProcessBookmark(node, key);
			key.Complete();
			if (key.Depth == 0 && !key.IsProcessed())
			{
				TableBookmarkKey tableKey = (TableBookmarkKey)(object)key;
				AddNode(tableKey.Start, tableKey);
			}
			// Always returns false, whatever the key's state.
			return false;
		}
	}

    #endregion
}
