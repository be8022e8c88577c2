/*
 * Builds one table cell from the reader. The cell registers with the owning table, reads its
 * bookmarks into a BookmarkTable, and turns rows, nested tables and the layout block into bookmark
 * sources keyed by their contexts. When the constructor finishes, the cell is inactive and the
 * table has re-indexed its bookmarks. Process later passes rows back to the owning table.
 */
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	internal partial class TableCell : ElementContainer<ElementHandler>
	{
		public TableCell(XmlNodeReader reader, Table table, LinkedSequence<BookmarkNode> bookmarks, TemplateContext context)
			: base(reader, table, context)
		{
			table.SetCurrentCell(this);
			// The layout block is taken before any Consume call moves the reader.
			Layout.BlockInfo block = reader.CurrentLayout().CurrentBlock();
			BookmarkTable bookmarkTable;
			if (bookmarks.Count() != 0)
			{
				bookmarkTable = new BookmarkTable(reader, bookmarks, context);
			}
			else
			{
				bookmarkTable = new BookmarkTable(reader, context);
			}
			startContext = bookmarkTable.Key();
			if (bookmarkTable.RowCount() > 0)
			{
				// A skipped row puts the table's nodes back onto the pending list and advances the
				// table before the row is registered. Otherwise the row's child, the row itself
				// and any nested table are registered, and then the reader is consumed.
				TableRow row = new TableRow(reader, bookmarkTable, context);
				if (row.IsSkipped())
				{
					foreach (BookmarkNode node in bookmarkTable.Nodes())
					{
						PendingNodes().AddFront(node);
					}
					bookmarkTable.Advance();
					if (bookmarkTable.IsComplete())
					{
						AddSource(bookmarkTable.Key(), bookmarkTable);
					}
					AddSource(bookmarkTable.Key(), row);
				}
				else
				{
					if (row.Child() != null)
					{
						AddSource(row.Child().Key(), row.Child());
					}
					AddSource(row.Key(), row);
					if (!row.Row().IsRow())
					{
						BookmarkTable nested = (BookmarkTable)row.Row();
						AddSource(nested.Key(), nested);
					}
					Consume(reader);
				}
			}
			else
			{
				if (bookmarkTable.IsComplete())
				{
					AddSource(bookmarkTable.Key(), bookmarkTable);
				}
				Consume(reader);
			}
			// Target comes from the reader's current element after any Consume call. A copy of it
			// keys the block source.
			Target = ((ElementWrapper<ElementContext>)reader).Current().Copy();
			if (block.HasContent())
			{
				AddSource(Target.Copy(), new BlockSource(context, block));
			}
			// Cell bookmarks are handed to the table before the bookmark table is closed.
			table.ApplyCellBookmarks(bookmarkTable.CellBookmarks());
			bookmarkTable.Close();
			tableProperties = ((Layout.TableInfo)block.Parent()).Properties();
			SetActive(false);
			table.IndexBookmarks();
		}

		public LinkedSequence<BookmarkSource.BookmarkEntry> Nodes
		{
			set
			{
				nodes = value;
			}
		}

		protected override bool CanHandle(XmlNodeReader reader)
		{
			// Table properties are filled in the first time the reader is on a table layout and
			// none are set yet.
			if (tableProperties == null && reader.CurrentLayout().IsTable())
			{
				tableProperties = ((Layout.TableInfo)reader.CurrentLayout().CurrentBlock()).Properties();
			}
			return base.CanHandle(reader);
		}

		/// <summary>
		/// Always returns false. A closed row with an open count of zero that is not a plain row is
		/// registered as a nested bookmark table source.
		/// </summary>
		public override bool Process(XmlNodeReader reader, BookmarkRow row)
		{
			ownerTable.Process(reader, row);
			row.Close();
			if (row.OpenCount() == 0 && !row.IsRow())
			{
				BookmarkTable bookmarkTable = (BookmarkTable)row;
				AddSource(bookmarkTable.Key(), bookmarkTable);
			}
			return false;
		}
	}
}
