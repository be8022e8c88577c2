/*
 * Models one w:tr row and its cells. The constructor registers the row with the table, reads its
 * children, then ends the row. Each w:tc adds a TableHandler built with the table's pending
 * entries. Segments drained when the first cell handler is set become outputSink. The table stores
 * items read after the row as savedItems. A cell-scoped bookmark on a single column goes to one
 * cell with start and end markers, while other bookmarks wrap the whole row output.
 */
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Advancers;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers;
using System.Collections.Generic;
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	internal partial class TableRowNode : TableItemBase<TableContentNode>, ITableSpan
	{
		public TableRowNode(DrawingNode node, uint rowIndex, TableNode table, TemplateContext context)
			: base(node, table, context)
		{
			this.rowIndex = rowIndex;
			cells = new List<TableHandler>();
			spanningBookmarks = new SortedDictionary<BookmarkTag, bool>();
			// BeginRow must come before ReadChildren so the table's currentRow is this row while
			// cells are read. EndRow then moves it to lastRow.
			table.BeginRow(this);
			ReadChildren(node);
			table.EndRow();
		}

		private TableHandler this[ushort index]
		{
			get
			{
				return cells[index];
			}
		}

		public void SetPreviousRow(TableRowNode row)
		{
			// Stores the following row, because TableNode passes the newly begun row to the prior
			// one. AddBookmarkMarkers uses it as an end position.
			nextRow = row;
		}

		public void SetOutputSink(LinkedSequence<FieldNode.Segment> sink)
		{
			outputSink = sink;
		}

		public LinkedSequence<FieldNode.Segment> GetSavedItems()
		{
			return savedItems;
		}

		public void SetSavedItems(LinkedSequence<FieldNode.Segment> items)
		{
			savedItems = items;
		}

		public uint GetStart()
		{
			return rowIndex;
		}

		public uint GetEnd()
		{
			return rowIndex;
		}

		public void InsertBookmark(uint start, uint end, BookmarkTag bookmark)
		{
			// FirstColumn indexes cells, so it must be below the number of cells read.
			if (bookmark.IsCellScoped() && bookmark.FirstColumn() == bookmark.LastColumn())
			{
				TableHandler handler = this[bookmark.FirstColumn()];
				handler.AddBookmark(bookmark);
				AddBookmarkMarkers(bookmark);
				return;
			}
			spanningBookmarks.Add(bookmark, true);
		}

		public ContentPair BuildContentPair()
		{
			LinkedSequence<FieldNode.Segment> tail = new LinkedSequence<FieldNode.Segment>();
			LinkedSequence<FieldNode.Segment> head = outputSink;
			foreach (TableHandler cell in cells)
			{
				// Each cell handler is attached into head, the output sink, at the cell's origin
				// cursor.
				AttachChild(cell.GetOrigin(), (FieldNode)cell, head);
			}
			foreach (BookmarkTag key in spanningBookmarks.Keys)
			{
				LinkedSequence<FieldNode.Segment> wrapped = new LinkedSequence<FieldNode.Segment>();
				TableContentNode contentNode = new TableContentNode(key, head, GetTarget(), context);
				wrapped.AddFirst(new FieldNode.Segment(GetOrigin(), contentNode));
				head = wrapped;
			}
			tail.Concat(savedItems);
			// Once the cell list is cleared, neither BuildContentPair nor a single-cell
			// InsertBookmark can run again on this row.
			cells = null;
			return new ContentPair(head, tail);
		}

		protected override bool TryMatch(DrawingNode node)
		{
			if (node.IsElement("w:tc"))
			{
				TableHandler item = new TableHandler(node, table, table.GetPendingEntries(), context);
				cells.Add(item);
			}
			return base.TryMatch(node);
		}

		private void AddBookmarkMarkers(BookmarkTag bookmark)
		{
			// The start marker goes at the front of the output sink at the first cell's origin.
			// This requires at least one cell and a set output sink.
			outputSink.AddFirst(new FieldNode.Segment(cells[0].GetOrigin(), new CallbackNode(new CallbackNode.WriteHandler(bookmark.WriteStart), context)));
			XmlNodeCursor position;
			// The end marker goes after the last saved segment if there is one. Otherwise it goes
			// at the table's target for the final row, or at the next row's origin.
			if (savedItems.Count() > 0)
			{
				FieldNode.Segment lastSegment = savedItems.Last();
				position = lastSegment.GetCursor();
			}
			else if (nextRow == null)
			{
				position = table.GetTarget();
			}
			else
			{
				position = nextRow.GetOrigin();
			}
			savedItems.AddLast(new FieldNode.Segment(position, new CallbackNode(new CallbackNode.WriteHandler(bookmark.WriteEnd), context)));
		}

		public override bool HandleEntries(DrawingNode node, RepeatBookmark tag)
		{
			AttachChild(tag.GetCursor(), (FieldNode)tag);
			table.ProcessEntries(tag);
			return false;
		}
	}
}
