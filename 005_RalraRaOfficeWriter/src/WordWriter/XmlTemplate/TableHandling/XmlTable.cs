/*
 * Builds the repeatable structure of a Word table while the pre-processing reader walks through
 * it. The constructor runs PreProcess, and PreProcessElement creates an XmlTableRow for each w:tr
 * start tag, passing this table to it. StartRow, StartCell, EndCell and EndRow must be called in
 * that nesting order. They split the table's accumulated children into blocks before, between and
 * after rows and cells, and stamp bookmark tags with the current row index. Start tags open
 * BookmarkSpan entries keyed by bookmark id, and end tags with the same id close them. After
 * reading, each span becomes a repeat over its rows through Repeat, and Finalize assembles the
 * nested children and siblings.
 */
#region Using directives

using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;
using System;
using System.Collections.Generic;

#endregion

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	/// <summary>
	/// This wraps the output from Word 2007.  It has support for 
	/// the repetition of a row and handles the collection of all 
	/// bookmarks.
	/// </summary>
	/// <remarks>
	/// A bookmark can not enter a table and then leave the table, or 
	/// leave the table and the reenter the table.  Bookmarks are 
	/// XmlBlocks.  This means that it should either come before the 
	/// table in the XML, inside the table, or after the table.
	/// </remarks>
	internal class XmlTable : XmlTablePart<XmlRepeatElements>, IRowSpan
	{
		private readonly FastMergeLinkedList<PathToBlock> bookmarkChildren;
		private readonly bool bookmarkEncompassesEntireTable;
		/// <summary>
		/// Open spans by bookmark id. An end tag whose id is found here closes that span; otherwise
		/// the end tag goes to unboundEndTags.
		/// </summary>
		private readonly Dictionary<ushort, BookmarkSpan> bookmarkSpans;
		/// <summary>
		/// End tags that had no open span when they were seen. After reading, each one must sit on
		/// the last row.
		/// </summary>
		private readonly List<XmlBookmarkEnd> unboundEndTags;
		private readonly List<XmlBookmarkStart> remainingBookmarks;
		private readonly List<XmlTableRow> rows;
		/// <summary>
		/// Every span in the order EndCell created it. The constructor walks this list to apply
		/// Repeat, so earlier spans are grouped first.
		/// </summary>
		private readonly List<BookmarkSpan> sortedBookmarkSpans;
		/// <summary>
		/// Top-level row groups. The list starts with one entry per row, and Repeat collapses
		/// consecutive entries into a single RowSpan.
		/// </summary>
		private IRowSpan[] rowSpans;
		private readonly ElementProperties.ElementProperty tableStart;

		private XmlTableCell currentCell;
		private XmlTableRow currentRow;
		private readonly TableTagClump startTagClump;
		private readonly TableTagClump endTagClump;

		/// <summary>
		/// Zero-based index of the row being read. EndRow increments it, so after the last row it
		/// equals the row count until the constructor decrements it.
		/// </summary>
		private uint currentRowIndex;
		private XmlTableCell lastCell;
		private XmlTableRow lastRow;
		/// <summary>
		/// Repeat infos that cover every row. Finalize wraps the whole table once per key in sort
		/// order, and Add throws on a duplicate key.
		/// </summary>
		private readonly SortedDictionary<BookmarkInformation, bool> infos;

		/// <summary>
		/// Children gathered before the first row started. They become the head of Finalize's
		/// result.
		/// </summary>
		private FastMergeLinkedList<PathToBlock> startingChildren;
		/// <summary>
		/// Start tags seen since the last EndCell; EndCell replaces this with a fresh list.
		/// </summary>
		private FastMergeLinkedList<XmlBookmarkStart> startTagsForNextCell;

		private bool inRow;
		private bool firstCell;

		
		public XmlTable(XmlPreProcessingReader reader, XmlBookmark containingBookmark, DocumentPartProperties documentPartProperties)
			:base(reader, null, documentPartProperties)
		{
			this.bookmarkSpans = new Dictionary<ushort, BookmarkSpan>();
			this.sortedBookmarkSpans = new List<BookmarkSpan>();
			this.rows = new List<XmlTableRow>();

			this.tableStart = reader.Properties.Table;

			this.startTagsForNextCell = new FastMergeLinkedList<XmlBookmarkStart>();

			this.infos = new SortedDictionary<BookmarkInformation, bool>();
			this.unboundEndTags = new List<XmlBookmarkEnd>();

			// PreProcess fills rows and the span collections that the rest of the constructor
			// relies on.
			this.PreProcess(reader);

			// Reads the bookmark tags directly after the table, since their end tags may close
			// spans that started inside it.
			TagClump tags = new TagClump(reader, documentPartProperties);
			this.HandleBookmarkEndTags(reader, tags);

			// EndRow left the index one past the last row. For example, with 3 rows it is 3 and
			// becomes 2, which is the value LastRow then reports.
			this.currentRowIndex--;

			// Start tags found after the table go to the inherited
			// BookmarkStartTagsEndedByEndOfCell collection rather than opening a span.
			foreach (XmlBookmarkStart startTag in tags.StartTags)
			{
				this.BookmarkStartTagsEndedByEndOfCell.Add(startTag);
			}

			tags.PurgeTags();
			// The trailing clump is attached as a sibling of the table, not as a child.
			this.AddSibling(tags, tags.StartPath);

			// Requires at least one row. Children collected after the last EndRow become that
			// row's trailing blocks.
			this.lastRow.BlocksAfter = this.MoveChildren();

			// Each row starts as its own span so that Repeat can later merge ranges of rows.
			this.rowSpans = new IRowSpan[this.rows.Count];

			for (int i = 0; i < this.rows.Count; i++)
			{
				this.rowSpans[i] = this.rows[i];
			}

			this.remainingBookmarks = new List<XmlBookmarkStart>();

			this.startTagClump = new TableTagClump(StartPath);
			this.endTagClump = new TableTagClump(EndPath);

			foreach (BookmarkSpan bookmarkSpan in this.sortedBookmarkSpans)
			{
				// A span with no end leaves the table. Only a span starting in row 0 is accepted,
				// and its start tag goes into the table's start clump.
				if (bookmarkSpan.End == null)
				{
					if (bookmarkSpan.Start.RowIndex == 0)
					{
						this.startTagClump.Add(bookmarkSpan.Start);
					}
					else
					{
                        throw new System.NotImplementedException("Bookmarks that exit tables are not handled yet.");
					}
				}
				else
				{
					// A closed span repeats the rows from its start row through its end row.
					this.Repeat(bookmarkSpan.Start.RowIndex, bookmarkSpan.End.RowIndex, bookmarkSpan.Start.Info);
				}
			}

			foreach (XmlBookmarkEnd endTag in this.unboundEndTags)
			{
				// An unmatched end tag is accepted only on the last row, where it goes into the
				// end clump.
				if (endTag.RowIndex == this.LastRow)
				{
					this.endTagClump.Add(endTag);
				}
				else
				{
                    throw new System.NotImplementedException("Bookmarks that enter tables are not handled yet.");
				}
			}


			if (this.remainingBookmarks.Count > 1)
			{
                throw new DocxException("Nested bookmarks that span passed the end of the table are not supported.");
			}
			// Replaces the inherited children and siblings with the assembled structure. The rows
			// list is dropped because rowSpans now holds the rows.
			ChildrenAndSiblings children = this.Finalize();
			this.children = children.Children;
            this.siblings = children.Siblings;
			this.rows = null;
		}

		public FastMergeLinkedList<PathToBlock> BookmarkChildren
		{
			get { return this.bookmarkChildren; }
		}

		public ElementProperties.ElementProperty TableStart
		{
			get { return this.tableStart; }
		}

		public bool BookmarkEncompassesEntireTable
		{
			get { return this.bookmarkEncompassesEntireTable; }
		}

		public FastMergeLinkedList<XmlBookmarkStart> StartTagsForNextCell
		{
			get { return this.startTagsForNextCell; }
		}

		#region Writing methods

		/// <summary>
		/// Children collected on the current row since the previous cell closed become that cell's
		/// trailing blocks. For the first cell of a row, they become the row's leading children
		/// instead. StartRow must run first.
		/// </summary>
		public void StartCell(XmlTableCell newCell)
		{
			if (this.lastCell != null)
			{
				this.lastCell.BlocksAfter = this.currentRow.MoveChildren();
			}
			else
			{
				this.currentRow.StartingChildren = this.currentRow.MoveChildren();
			}
			this.currentCell = newCell;
		}

		/// <summary>
		/// Closes the current cell. Each start tag listed in the cell's
		/// BookmarkStartTagsEndedByEndOfCell receives the row and cell position and opens a new
		/// span.
		/// </summary>
		public void EndCell()
		{
			BookmarkTagTableInformation tableInfo = new BookmarkTagTableInformation(this.currentRow, this.currentCell, this.lastRow, this.lastCell);
			this.lastCell = this.currentCell;

			foreach (XmlBookmarkStart startTag in this.lastCell.BookmarkStartTagsEndedByEndOfCell)
			{
				startTag.TableInfo = tableInfo;
				startTag.SetRowIndex(this.currentRowIndex, false, this.firstCell);
				BookmarkSpan span = new BookmarkSpan(startTag);
				this.bookmarkSpans[startTag.id] = span;
				this.sortedBookmarkSpans.Add(span);
			}

			this.currentCell = null;

			// Only the first EndCell in a row passes true for firstCell to SetRowIndex.
			this.firstCell = false;
			this.startTagsForNextCell = new FastMergeLinkedList<XmlBookmarkStart>();
		}

		/// <summary>
		/// Resets the per-row cell state and links the previous row to this one. Table-level
		/// children gathered since the previous row become that row's trailing blocks, or become
		/// startingChildren when this is the first row.
		/// </summary>
		public void StartRow(XmlTableRow newRow)
		{
			this.inRow = true;
			this.lastCell = null;
			this.firstCell = true;

			if (this.lastRow != null)
			{
				this.lastRow.Next = newRow;
				this.lastRow.BlocksAfter = this.MoveChildren();
			}
			else
			{
				this.startingChildren = this.MoveChildren();
			}
			this.currentRow = newRow;
		}

		public void EndRow()
		{
			this.inRow = false;
			// Requires at least one completed cell in the row, because lastCell is dereferenced
			// here.
			this.lastCell.BlocksAfter = this.MoveChildren();
			this.lastRow = this.currentRow;
			this.currentRow = null;

			this.currentRowIndex++;
		}
		#endregion

		#region IRowSpan Members

		public uint FirstRow
		{
			get { return 0; }
		}

		public uint LastRow
		{
			get { return this.currentRowIndex; }
		}

		public ITagClump StartTagClump
		{
			get { return this.startTagClump; }
		}

		public ITagClump EndTagClump
		{
			get { return this.endTagClump; }
		}

		/// <summary>
		/// Groups rows startRow through endRow under newInfo. A range covering every row is only
		/// recorded in infos for Finalize. Otherwise the method finds the first span whose LastRow
		/// reaches startRow and the last span whose FirstRow does not pass endRow. If both are the
		/// same span, the request is delegated to it. Example: five single-row spans and Repeat(1,
		/// 3) yield indices 1 and 3, and a new array of 5 - 3 + 1 = 3 entries: span 0, a RowSpan of
		/// spans 1 to 3, then span 4.
		/// </summary>
		public void Repeat(uint startRow, uint endRow, BookmarkInformation newInfo)
		{
			if (startRow == this.FirstRow && endRow == this.LastRow)
			{
				this.infos.Add(newInfo, true);
			}
			else
			{
				int startRowSpan = 0;
				int endRowSpan = this.rowSpans.Length - 1;

				for (int i = 0; i < this.rowSpans.Length; i++)
				{
					if (this.rowSpans[i].LastRow >= startRow)
					{
						startRowSpan = i;
						break;
					}
				}

				for (int i = this.rowSpans.Length - 1; i >= 0; i--)
				{
					if (this.rowSpans[i].FirstRow <= endRow)
					{
						endRowSpan = i;
						break;
					}
				}

				if (startRowSpan == endRowSpan)
				{
					this.rowSpans[startRowSpan].Repeat(startRow, endRow, newInfo);
				}
				else
				{
					IRowSpan[] newList = new IRowSpan[this.rowSpans.Length - (endRowSpan - startRowSpan + 1) + 1];

					if (startRowSpan > 0)
					{
						// Spans before the merged range keep their positions.
						Array.Copy(this.rowSpans, newList, startRowSpan);
					}
					if (endRowSpan < this.rowSpans.Length - 1)
					{
						// Spans after the range shift left so they follow the new RowSpan.
						Array.Copy(this.rowSpans, endRowSpan + 1, newList, startRowSpan + 1, this.rowSpans.Length - (endRowSpan + 1));
					}

					IRowSpan[] portion = new IRowSpan[endRowSpan - startRowSpan + 1];
					Array.Copy(this.rowSpans, startRowSpan, portion, 0, portion.Length);
					newList[startRowSpan] = new RowSpan(portion, newInfo, this.documentPartProperties);
					this.rowSpans = newList;
				}
			}
		}
 
		/// <summary>
		/// Concatenates startingChildren with each span's children and siblings in order. It then
		/// wraps the result once per full-table info. Each pass puts the previous result inside a
		/// new XmlRepeatElements at StartPath, so the last key in sort order ends up outermost.
		/// </summary>
		public ChildrenAndSiblings Finalize()
		{
			FastMergeLinkedList<PathToBlock> result = this.startingChildren; 

			foreach (IRowSpan rowSpan in this.rowSpans)
			{
				ChildrenAndSiblings list = rowSpan.Finalize();
				result.AddAll(list.Children);
				result.AddAll(list.Siblings);
			}

			FastMergeLinkedList<PathToBlock> siblings = new FastMergeLinkedList<PathToBlock>();
			siblings.AddAll(this.siblings);

			foreach (BookmarkInformation info in this.infos.Keys)
			{
				FastMergeLinkedList<PathToBlock> wrappingList = new FastMergeLinkedList<PathToBlock>();
				XmlRepeatElements repeats
					= new XmlRepeatElements(info, result, this.EndPath, this.documentPartProperties);

				wrappingList.Add(new PathToBlock(this.StartPath, repeats));
				result = wrappingList;
			}

			return new ChildrenAndSiblings(result, siblings);
		}
		#endregion

		#region XmlBlock Members

		protected override bool PreProcessElement(XmlPreProcessingReader reader)
		{
			// The row receives the current row index and this table before the base class handles
			// the element.
			if (reader.IsStartTag("w:tr"))
			{
				this.rows.Add(new XmlTableRow(reader, this.currentRowIndex, this, documentPartProperties));
			}

			return base.PreProcessElement(reader);
		}

		/// <summary>
		/// Start tags seen inside the table wait in startTagsForNextCell with their row index
		/// recorded. End tags then try to close spans, and finally the clump is purged.
		/// </summary>
		public void HandleBookmarkTags(TagClump tags)
		{
			BookmarkTagTableInformation tableInfo
				= new BookmarkTagTableInformation(this.currentRow, this.currentCell, this.lastRow, this.lastCell);

			foreach (XmlBookmarkStart startTag in tags.StartTags)
			{
				this.startTagsForNextCell.Add(startTag);
				startTag.SetRowIndex(currentRowIndex, inRow, this.firstCell);
			}

			HandleBookmarkEndTags(tags, tableInfo);

			tags.PurgeTags();
		}

		public override bool HandleBookmarkEndTags(XmlPreProcessingReader reader, ITagClump tags)
		{
			BookmarkTagTableInformation tableInfo
				= new BookmarkTagTableInformation(this.currentRow, this.currentCell, this.lastRow, this.lastCell);

			HandleBookmarkEndTags(tags, tableInfo);

			return false;
        }
        /// <summary>
        /// Stamps each end tag with the table position and row index. It then closes the span with
        /// the same id, or keeps the tag as unbound if no such span is open.
        /// </summary>
        private void HandleBookmarkEndTags(ITagClump tags, BookmarkTagTableInformation tableInfo)
        {
            foreach (XmlBookmarkEnd endTag in tags.EndTags)
            {
                endTag.TableInfo = tableInfo;
                endTag.SetRowIndex(this.currentRowIndex, inRow, this.firstCell);

                BookmarkSpan bookmarkSpan;

                if (this.bookmarkSpans.TryGetValue(endTag.id, out bookmarkSpan))
                {
                    bookmarkSpan.End = endTag;
                }
                else
                {
                    this.unboundEndTags.Add(endTag);
                }
            }
        }

		/// <summary>
		/// Applies the same matching as the private HandleBookmarkEndTags to end tags supplied
		/// outside a TagClump.
		/// </summary>
		public void AddEndTags(IEnumerable<XmlBookmarkEnd> endTags)
		{
			BookmarkTagTableInformation tableInfo
				= new BookmarkTagTableInformation(this.currentRow, this.currentCell, this.lastRow, this.lastCell);

			foreach (XmlBookmarkEnd endTag in endTags)
			{
				endTag.TableInfo = tableInfo;
				endTag.SetRowIndex(this.currentRowIndex, inRow, this.firstCell);

				BookmarkSpan bookmarkSpan;

				if (this.bookmarkSpans.TryGetValue(endTag.id, out bookmarkSpan))
				{
					bookmarkSpan.End = endTag;
				}
				else
				{
					this.unboundEndTags.Add(endTag);
				}
			}
		}

		public override bool HandleBookmarkTags(XmlPreProcessingReader reader, TagClump tags)
		{
			// The clump is added as a child at its own start path before its tags are recorded.
			this.AddChild(tags.StartPath, tags);
			HandleBookmarkTags(tags);
			return false;
		}
		#endregion

		#region BookmarkSpan class
		/// <summary>
		/// Pairs a bookmark start tag with the end tag that closes it. End stays null while the
		/// bookmark is still open.
		/// </summary>
		public class BookmarkSpan
		{
			private XmlBookmarkEnd end;
			private XmlBookmarkStart start;

			public BookmarkSpan(XmlBookmarkStart bookmarkStart)
			{
				this.start = bookmarkStart;
			}

			public XmlBookmarkEnd End
			{
				get { return this.end; }
				set { this.end = value; }
			}

			public XmlBookmarkStart Start
			{
				get { return this.start; }
				set { this.start = value; }
			}
		} 
		#endregion
	}
}
