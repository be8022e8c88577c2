/*
 * Builds the table-level model while the table XML is read. Each w:tr creates a TableRowNode whose
 * constructor calls BeginRow, reads its cells, then calls EndRow. SetCurrentTag and FlushPending
 * track the current and last cell handler. Segments read between handlers and rows are drained
 * into the row output sink, handler cells, the table head, or the previous row's saved items.
 * Entries and bindings are stamped with a TablePosition and row info and matched by key.
 * InsertBookmark nests bookmarks into the span array, and BuildContentPair flattens the spans into
 * head and tail segment lists.
 */
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.Advancers;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers;
using System;
using System.Collections.Generic;
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	internal partial class TableNode : TableItemBase<TableContentNode>, ITableSpan
	{
		/// <summary>
		/// Pairs a bookmark entry registered by FlushPending with the binding later matched to it
		/// by key. Target stays null until such a binding arrives.
		/// </summary>
		public class EntryBinding
		{
			public BookmarkBinding Target { get; set; }

			public BookmarkEntry Entry { get; private set; }

			public EntryBinding(BookmarkEntry entry)
			{
				Entry = entry;
			}
		}

		public LinkedSequence<BookmarkEntry> GetPendingEntries()
		{
			return pendingEntries;
		}

		public void SetCurrentTag(TableHandler handler)
		{
			// For the first handler in a row, the segments drained so far become the row's output
			// sink. For later handlers they become the previous handler's cells.
			if (lastHandler == null)
			{
				currentRow.SetOutputSink(currentRow.DrainItems());
			}
			else
			{
				lastHandler.Cells = currentRow.DrainItems();
			}
			currentHandler = handler;
		}

		public void FlushPending()
		{
			// The position is captured before lastHandler advances, so entries record the handlers
			// as they were at flush time.
			TablePosition position = new TablePosition(currentRow, currentHandler, lastRow, lastHandler);
			lastHandler = currentHandler;
			foreach (BookmarkEntry entry in ((FieldNode)lastHandler).GetBookmarkEntries())
			{
				entry.SetPosition(position);
				entry.SetRowInfo(rowCount, false, firstCellPending);
				EntryBinding binding = new EntryBinding(entry);
				// Indexer assignment means a later entry with the same key replaces the earlier
				// one in the lookup, though both stay in entryBindings.
				bindingsByKey[entry.Key] = binding;
				entryBindings.Add(binding);
			}
			currentHandler = null;
			// Only entries flushed from the first handler of a row get firstCellPending true.
			// BeginRow sets it again for the next row.
			firstCellPending = false;
			pendingEntries = new LinkedSequence<BookmarkEntry>();
		}

		public void BeginRow(TableRowNode row)
		{
			inRow = true;
			lastHandler = null;
			firstCellPending = true;
			// The first row takes the items read before it as the table head. Later rows hand them
			// to the previous row as its saved items, after linking that row to this one.
			if (lastRow == null)
			{
				headItems = DrainItems();
			}
			else
			{
				lastRow.SetPreviousRow(row);
				lastRow.SetSavedItems(DrainItems());
			}
			currentRow = row;
		}

		public void EndRow()
		{
			inRow = false;
			// Requires a handler to have been flushed in this row, since BeginRow clears
			// lastHandler to null.
			lastHandler.Cells = DrainItems();
			lastRow = currentRow;
			currentRow = null;
			// TryMatch passes rowCount to each new row before this increment, so rows get indices
			// 0, 1, 2 in reading order.
			rowCount++;
		}

		public uint GetStart()
		{
			return 0u;
		}

		public uint GetEnd()
		{
			return rowCount;
		}

		public BookmarkGroup GetLeadingGroup()
		{
			return leadingGroup;
		}

		public BookmarkGroup GetTrailingGroup()
		{
			return trailingGroup;
		}

		public void InsertBookmark(uint start, uint end, BookmarkTag bookmark)
		{
			// A bookmark covering exactly the table's start and end is kept aside to wrap the
			// whole table output in BuildContentPair.
			if (start == GetStart() && end == GetEnd())
			{
				spanningBookmarks.Add(bookmark, true);
				return;
			}
			// first becomes the first span ending at or after start, and last becomes the last
			// span starting at or before end. If no span matches, they stay 0 and the final index.
			int first = 0;
			int last = spans.Length - 1;
			for (int i = 0; i < spans.Length; i++)
			{
				if (spans[i].GetEnd() >= start)
				{
					first = i;
					break;
				}
			}
			for (int i = spans.Length - 1; i >= 0; i--)
			{
				if (spans[i].GetStart() <= end)
				{
					last = i;
					break;
				}
			}
			// A range that falls within a single span is passed down to that span.
			if (first == last)
			{
				spans[first].InsertBookmark(start, end, bookmark);
				return;
			}
			// Example: with five spans, first=1 and last=3, merged has 5-3+1=3 slots. These hold
			// span 0, a SpanGroup of spans 1 to 3, and span 4.
			ITableSpan[] merged = new ITableSpan[spans.Length - (last - first + 1) + 1];
			if (first > 0)
			{
				System.Array.Copy(spans, merged, first);
			}
			if (last < spans.Length - 1)
			{
				System.Array.Copy(spans, last + 1, merged, first + 1, spans.Length - (last + 1));
			}
			ITableSpan[] grouped = new ITableSpan[last - first + 1];
			System.Array.Copy(spans, first, grouped, 0, grouped.Length);
			merged[first] = new SpanGroup(grouped, bookmark, context);
			spans = merged;
		}

		public ContentPair BuildContentPair()
		{
			LinkedSequence<FieldNode.Segment> head = headItems;
			ITableSpan[] array = spans;
			// Each span's primary and then secondary segments are appended after the head items,
			// in span order.
			foreach (ITableSpan span in array)
			{
				ContentPair pair = span.BuildContentPair();
				head.Concat(pair.GetPrimary());
				head.Concat(pair.GetSecondary());
			}
			LinkedSequence<FieldNode.Segment> tail = new LinkedSequence<FieldNode.Segment>();
			tail.Concat(savedItems);
			// Each spanning bookmark wraps the current head in a TableContentNode, so the last key
			// enumerated ends up outermost.
			foreach (BookmarkTag key in spanningBookmarks.Keys)
			{
				LinkedSequence<FieldNode.Segment> wrapped = new LinkedSequence<FieldNode.Segment>();
				TableContentNode contentNode = new TableContentNode(key, head, GetTarget(), context);
				wrapped.AddFirst(new FieldNode.Segment(GetOrigin(), contentNode));
				head = wrapped;
			}
			return new ContentPair(head, tail);
		}

		protected override bool TryMatch(DrawingNode node)
		{
			if (node.IsElement("w:tr"))
			{
				// The row is built here; its constructor reads the whole row and calls BeginRow
				// and EndRow on this table.
				rows.Add(new TableRowNode(node, rowCount, this, context));
			}
			return base.TryMatch(node);
		}

		public void ProcessEntries(RepeatBookmark tag)
		{
			TablePosition position = new TablePosition(currentRow, currentHandler, lastRow, lastHandler);
			foreach (BookmarkEntry entry in tag.GetEntries())
			{
				// Queued entries are handed to new cell handlers through GetPendingEntries until
				// FlushPending replaces the list.
				pendingEntries.AddFirst(entry);
				entry.SetRowInfo(rowCount, inRow, firstCellPending);
			}
			ApplyBindings((BookmarkGroup)tag, position);
			tag.ClearEntries();
		}

		public override bool HandleEntry(DrawingNode node, BookmarkGroup group)
		{
			TablePosition position = new TablePosition(currentRow, currentHandler, lastRow, lastHandler);
			ApplyBindings(group, position);
			return false;
		}

		private void ApplyBindings(BookmarkGroup group, TablePosition position)
		{
			foreach (BookmarkBinding binding in group.GetBindings())
			{
				binding.SetPosition(position);
				binding.SetRowInfo(rowCount, inRow, firstCellPending);
				EntryBinding entryBinding;
				// A binding whose key has a registered entry becomes that entry's target;
				// otherwise it is kept in unboundItems.
				if (bindingsByKey.TryGetValue(binding.Key, out entryBinding))
				{
					entryBinding.Target = binding;
				}
				else
				{
					unboundItems.Add(binding);
				}
			}
		}

		/// <summary>
		/// Applies the same key matching as ApplyBindings, for bindings given directly rather than
		/// taken from a group.
		/// </summary>
		public void AddEntries(IEnumerable<BookmarkBinding> bindings)
		{
			TablePosition position = new TablePosition(currentRow, currentHandler, lastRow, lastHandler);
			foreach (BookmarkBinding item in bindings)
			{
				item.SetPosition(position);
				item.SetRowInfo(rowCount, inRow, firstCellPending);
				EntryBinding entryBinding;
				if (bindingsByKey.TryGetValue(item.Key, out entryBinding))
				{
					entryBinding.Target = item;
				}
				else
				{
					unboundItems.Add(item);
				}
			}
		}

		public override bool HandleEntries(DrawingNode node, RepeatBookmark tag)
		{
			// The tag is attached as a child at its own cursor before its entries are queued.
			AttachChild(tag.GetCursor(), (FieldNode)tag);
			ProcessEntries(tag);
			return false;
		}
	}
}
