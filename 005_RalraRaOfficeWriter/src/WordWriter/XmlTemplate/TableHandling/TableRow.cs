/*
 * Turns a Word table read from WordprocessingML into bookmark-aware output sequences. As the
 * reader meets each w:tr, Table creates a TableRow whose constructor reads the row's cells.
 * Table.SetCurrentRow, SetCurrentCell, IndexBookmarks and FinishRow hand the content collected
 * between these elements to the row, the cell or the table. Bookmark cells are matched by name to
 * bookmark nodes indexed from earlier cells. Bookmarks spanning rows go through the ranges array
 * to one row or to a CellSpan built over several, and BuildContent joins every range's ContentPair
 * and nests each pending bookmark's BookmarkContent around what was built before it.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling {
    /// <summary>
    /// A single table row acting as a one-row range: FirstRow and LastRow both return its index, so
    /// Table.InsertBookmark hands it only bookmarks that fall on this row alone.
    /// </summary>
    internal class TableRow : ElementContainer<BookmarkContent>, IRangeNode {
        private uint rowIndex;
        private List<TableCell> cells;
        /// <summary>
        /// Bookmarks that cannot live inside one cell, kept in key order for BuildContent; Add
        /// throws if the same bookmark is inserted twice.
        /// </summary>
        private SortedDictionary<Bookmark, bool> pendingBookmarks;
        /// <summary>
        /// Set by Table.SetCurrentRow to the row read after this one; AddMarkers uses it to place
        /// an end marker when this row has no trailing content.
        /// </summary>
        private TableRow previousRow;
        /// <summary>
        /// Content taken before the first cell, assigned by Table.SetCurrentCell; BuildContent adds
        /// cell content to it and AddMarkers puts start markers at its front.
        /// </summary>
        private LinkedSequence<BookmarkSource.BookmarkEntry> output;

        /// <summary>
        /// The row registers with the table before reading, so SetCurrentCell can hand it the
        /// content before its first cell. FinishRow must follow the read so the last cell's output
        /// is collected and the row count advances.
        /// </summary>
        public TableRow(XmlNodeReader reader, uint rowIndex, Table table, TemplateContext templateContext)
            : base(reader, table, templateContext) {
            this.rowIndex = rowIndex;
            cells = new List<TableCell>();
            pendingBookmarks = new SortedDictionary<Bookmark, bool>();
            table.SetCurrentRow(this);
            this.ReadChildren(reader);
            table.FinishRow();
        }

        private TableCell this[ushort column] {
            get {
                return cells[column];
            }
        }

        public TableRow PreviousRow {
            set {
                previousRow = value;
            }
        }

        public LinkedSequence<BookmarkSource.BookmarkEntry> Output {
            set {
                output = value;
            }
        }

        /// <summary>
        /// Content read between this row and the next one, assigned by Table.SetCurrentRow when
        /// that next row starts; BuildContent returns it as the trailing part.
        /// </summary>
        public LinkedSequence<BookmarkSource.BookmarkEntry> Content {
            get {
                return content;
            }
            set {
                content = value;
            }
        }

        public uint FirstRow {
            get {
                return rowIndex;
            }
        }

        public uint LastRow {
            get {
                return rowIndex;
            }
        }

        /// <summary>
        /// A bookmark that starts and ends in the same column goes to that cell and gets text
        /// markers for its tags; any other bookmark waits for BuildContent. A cell bookmark over
        /// columns 2 to 2 goes to cells[2], one over columns 1 to 3 stays pending. The row
        /// arguments are unused because this row is its whole range.
        /// </summary>
        public void InsertBookmark(uint firstRow, uint lastRow, Bookmark bookmark) {
            if (bookmark.IsCellBookmark && bookmark.EndColumn == bookmark.StartColumn) {
                TableCell cell = this[bookmark.EndColumn];
                cell.AddBookmark(bookmark);
                this.AddMarkers(bookmark);
                return;
            }
            pendingBookmarks.Add(bookmark, true);
        }

        /// <summary>
        /// Each cell's content is added to the leading sequence at the cell's end position, then
        /// each pending bookmark wraps everything built so far, so the last key becomes the
        /// outermost wrapper: with bookmarks A then B the result is B around A around the cells.
        /// </summary>
        public ContentPair BuildContent() {
            LinkedSequence<BookmarkSource.BookmarkEntry> trailing = new LinkedSequence<BookmarkSource.BookmarkEntry>();
            LinkedSequence<BookmarkSource.BookmarkEntry> leading = output;
            foreach (TableCell cell in cells) {
                this.AddContent(cell.EndPosition(), cell, leading);
            }
            foreach (Bookmark bookmark in pendingBookmarks.Keys) {
                LinkedSequence<BookmarkSource.BookmarkEntry> wrapped = new LinkedSequence<BookmarkSource.BookmarkEntry>();
                BookmarkContent bookmarkContent = new BookmarkContent(bookmark, leading, this.StartPosition(), context);
                wrapped.AddFront(new BookmarkSource.BookmarkEntry(this.EndPosition(), bookmarkContent));
                leading = wrapped;
            }
            trailing.AppendList(content);
            // Cells are released once their content has been moved into the output.
            cells = null;
            return new ContentPair(leading, trailing);
        }

        /// <summary>
        /// Each w:tc becomes a TableCell that reads itself in its constructor, given the table's
        /// current bookmark node list; base handling still runs for every element.
        /// </summary>
        protected override bool StartElement(XmlNodeReader reader) {
            TableCell cell;
            if (reader.IsElement("w:tc")) {
                cell = new TableCell(reader, parent, parent.BookmarkNodes, context);
                cells.Add(cell);
            }
            return base.StartElement(reader);
        }

        /// <summary>
        /// The start tag goes to the front of the row output at the first cell's end position, so
        /// the row needs at least one cell. The end tag goes after the last entry of Content, else
        /// at the end of the row in previousRow, else at the table start.
        /// </summary>
        private void AddMarkers(Bookmark bookmark) {
            output.AddFront(new BookmarkSource.BookmarkEntry(cells[0].EndPosition(), new TextValueSource(new TextValueSource.TextBinding(bookmark.StartTag), context)));
            ElementContext position;
            if (Content.Count > 0) {
                BookmarkSource.BookmarkEntry last = Content.PeekLast();
                position = last.Position;
            } else if (previousRow != null) {
                position = previousRow.EndPosition();
            } else {
                position = parent.StartPosition();
            }
            Content.AddBack(new BookmarkSource.BookmarkEntry(position, new TextValueSource(new TextValueSource.TextBinding(bookmark.EndTag), context)));
        }

        /// <summary>
        /// The bookmark is registered on this row, but its nodes and cells are applied by the
        /// table, which tracks the current row, cell and row count.
        /// </summary>
        public override bool HandleTableBookmark(XmlNodeReader reader, BookmarkTable bookmarkTable) {
            this.RegisterBookmark(bookmarkTable.Bookmark, bookmarkTable);
            parent.ApplyTableBookmark(bookmarkTable);
            return false;
        }
    }

    /// <summary>
    /// Output node that writes a bookmark's tags around a wrapped sequence of entries; TableRow and
    /// Table create one per pending bookmark.
    /// </summary>
    internal class BookmarkContent : ContentBase {
        private Bookmark bookmark;

        public BookmarkContent(Bookmark bookmark, LinkedSequence<BookmarkSource.BookmarkEntry> content, ElementContext position, TemplateContext templateContext)
            : base(bookmark, position, content, templateContext) {
            this.bookmark = bookmark;
        }

        /// <summary>
        /// A writer still open after the wrapped entries is finished at the last entry, so the
        /// entries list must not be empty here.
        /// </summary>
        protected override void WriteBookmarkContent(ContentWriter writer) {
            base.WriteBookmarkContent(writer);
            if (!writer.IsFinished()) {
                writer.Finish(entries[entries.Count - 1]);
            }
        }

        /// <summary>
        /// The end tag is written after all of the base output.
        /// </summary>
        public override void WriteElement(XmlWriter writer, WriteOptions options) {
            base.WriteElement(writer, options);
            this.bookmark.WriteEndTag(writer);
        }

        protected override void WriteStart(XmlWriter writer) {
            this.bookmark.MarkStart();
            this.bookmark.WriteTag(writer);
        }

        protected override void WriteEnd(XmlWriter writer) {
            this.bookmark.WriteTag(writer);
        }
    }

    /// <summary>
    /// Result of BuildContent: the leading sequence, possibly nested in bookmark wrappers, and the
    /// trailing content after it; Table appends both parts of each range in that order.
    /// </summary>
    internal struct ContentPair {
        private LinkedSequence<BookmarkSource.BookmarkEntry> leadingContent;
        private LinkedSequence<BookmarkSource.BookmarkEntry> trailingContent;

        public ContentPair(LinkedSequence<BookmarkSource.BookmarkEntry> leading, LinkedSequence<BookmarkSource.BookmarkEntry> trailing) {
            this.leadingContent = leading;
            this.trailingContent = trailing;
        }

        public LinkedSequence<BookmarkSource.BookmarkEntry> LeadingContent {
            get {
                return this.leadingContent;
            }
        }

        public LinkedSequence<BookmarkSource.BookmarkEntry> TrailingContent {
            get {
                return this.trailingContent;
            }
        }
    }

    internal class Table : ElementContainer<BookmarkContent>, IRangeNode {
        /// <summary>
        /// Indexed by node name: a later node with the same name replaces the earlier entry here
        /// while both stay in cellBookmarks.
        /// </summary>
        private Dictionary<string, CellBookmark> cellBookmarksByName;
        /// <summary>
        /// Bookmark cells whose name matched no indexed node when they were applied.
        /// </summary>
        private List<BookmarkCell> unmatchedCells;
        private List<TableRow> rows;
        private List<CellBookmark> cellBookmarks;
        /// <summary>
        /// Row ranges that InsertBookmark searches and merges; a CellSpan takes the place of the
        /// ranges it covers.
        /// </summary>
        private IRangeNode[] ranges;
        private TableCell currentCell;
        private TableRow currentRow;
        private BookmarkRow trailingRow;
        private BookmarkRow leadingRow;
        private uint rowCount;
        private TableCell previousCell;
        private TableRow previousRow;
        private SortedDictionary<Bookmark, bool> tableBookmarks;
        private LinkedSequence<BookmarkSource.BookmarkEntry> leadingContent;
        private LinkedSequence<BookmarkNode> bookmarkNodes;
        private bool inRow;
        /// <summary>
        /// True from SetCurrentRow until the first cell's bookmarks are indexed; stored on every
        /// node or cell positioned meanwhile.
        /// </summary>
        private bool atRowStart;

        public LinkedSequence<BookmarkNode> BookmarkNodes {
            get {
                return bookmarkNodes;
            }
        }

        /// <summary>
        /// Content read since the last hand-off belongs to the element before this cell: the
        /// previous cell's output, or the row's own output for a row's first cell.
        /// </summary>
        public void SetCurrentCell(TableCell cell) {
            if (previousCell != null) {
                previousCell.Output = currentRow.TakeContent();
            }
            else {
                currentRow.Output = currentRow.TakeContent();
            }
            currentCell = cell;
        }

        /// <summary>
        /// The cursor is taken before previousCell advances, so it still shows this cell's
        /// predecessor. Each bookmark node of the cell is positioned at the current row count and
        /// indexed by name, then a fresh node list starts for the next cell.
        /// </summary>
        public void IndexBookmarks() {
            TableCursor cursor = new TableCursor(currentRow, currentCell, previousRow, previousCell);
            previousCell = currentCell;
            foreach (BookmarkNode node in previousCell.GetBookmarkNodes()) {
                node.SetCursor(cursor);
                node.SetPosition(rowCount, false, atRowStart);
                CellBookmark cellBookmark = new CellBookmark(node);
                cellBookmarksByName[node.Name] = cellBookmark;
                cellBookmarks.Add(cellBookmark);
            }
            currentCell = null;
            atRowStart = false;
            bookmarkNodes = new LinkedSequence<BookmarkNode>();
        }

        /// <summary>
        /// Content read since the last row goes to the previous row's Content, or to leadingContent
        /// for the first row; the previous row is also linked to the new one.
        /// </summary>
        public void SetCurrentRow(TableRow row) {
            inRow = true;
            previousCell = null;
            atRowStart = true;
            if (previousRow != null) {
                previousRow.PreviousRow = row;
                previousRow.Content = this.TakeContent();
            } else {
                leadingContent = this.TakeContent();
            }
            currentRow = row;
        }

        /// <summary>
        /// Content after the last cell becomes that cell's output, so a row must contain at least
        /// one cell; rowCount then gives the next row its index.
        /// </summary>
        public void FinishRow() {
            inRow = false;
            previousCell.Output = currentRow.TakeContent();
            previousRow = currentRow;
            currentRow = null;
            rowCount++;
        }

        public uint FirstRow {
            get {
                return 0;
            }
        }

        public uint LastRow {
            get {
                // LastRow is the index of the last finished row, which the whole-table check in
                // InsertBookmark compares against.
                return rowCount - 1;
            }
        }

        public BookmarkRow TrailingRow {
            get {
                return trailingRow;
            }
        }

        public BookmarkRow LeadingRow {
            get {
                return leadingRow;
            }
        }

        /// <summary>
        /// Otherwise the first range whose LastRow reaches firstRow and the last whose FirstRow is
        /// within lastRow are found. One range takes the bookmark alone; several are replaced by a
        /// CellSpan. With five single-row ranges and rows 1 to 3, first is 1, last is 3, and the
        /// array shrinks to 5 - 3 + 1 = 3 entries: row 0, the span, row 4.
        /// </summary>
        public void InsertBookmark(uint firstRow, uint lastRow, Bookmark bookmark) {
            // A bookmark covering rows 0 through the last row index is kept at table level and
            // wraps the whole built output.
            if (firstRow == this.FirstRow && lastRow == this.LastRow) {
                tableBookmarks.Add(bookmark, true);
                return;
            }
            int first = 0;
            int last = ranges.Length - 1;
            for (int index = 0; index < ranges.Length; index++) {
                if (ranges[index].LastRow >= firstRow) {
                    first = index;
                    break;
                }
            }
            for (int index = ranges.Length - 1; index >= 0; index--) {
                if (ranges[index].FirstRow <= lastRow) {
                    last = index;
                    break;
                }
            }
            if (first == last) {
                ranges[first].InsertBookmark(firstRow, lastRow, bookmark);
                return;
            }
            IRangeNode[] merged = new IRangeNode[ranges.Length - (last - first + 1) + 1];
            if (first > 0) {
                Array.Copy(ranges, merged, first);
            }
            if (last < ranges.Length - 1) {
                Array.Copy(ranges, last + 1, merged, first + 1, ranges.Length - (last + 1));
            }
            IRangeNode[] spanned = new IRangeNode[last - first + 1];
            Array.Copy(ranges, first, spanned, 0, spanned.Length);
            merged[first] = new CellSpan(spanned, bookmark, context);
            ranges = merged;
        }

        /// <summary>
        /// Leading content before the first row is extended with each range's leading then trailing
        /// content in row order, then each table bookmark wraps everything built so far, the last
        /// key outermost; the table's remaining content is the trailing part.
        /// </summary>
        public ContentPair BuildContent() {
            LinkedSequence<BookmarkSource.BookmarkEntry> leading = leadingContent;
            foreach (IRangeNode range in ranges) {
                ContentPair pair = range.BuildContent();
                leading.AppendList(pair.LeadingContent);
                leading.AppendList(pair.TrailingContent);
            }
            LinkedSequence<BookmarkSource.BookmarkEntry> trailing = new LinkedSequence<BookmarkSource.BookmarkEntry>();
            trailing.AppendList(content);
            foreach (Bookmark bookmark in tableBookmarks.Keys) {
                LinkedSequence<BookmarkSource.BookmarkEntry> wrapped = new LinkedSequence<BookmarkSource.BookmarkEntry>();
                BookmarkContent bookmarkContent = new BookmarkContent(bookmark, leading, this.StartPosition(), context);
                wrapped.AddFront(new BookmarkSource.BookmarkEntry(this.EndPosition(), bookmarkContent));
                leading = wrapped;
            }
            return new ContentPair(leading, trailing);
        }

        /// <summary>
        /// Creating a TableRow reads the whole row, and rowCount here is its zero-based index
        /// because FinishRow increments it only at the row's end.
        /// </summary>
        protected override bool StartElement(XmlNodeReader reader) {
            if (reader.IsElement("w:tr")) {
                rows.Add(new TableRow(reader, this.rowCount, this, context));
            }

            return base.StartElement(reader);
        }

        /// <summary>
        /// Nodes go to the front of the list that the next TableCell receives through
        /// BookmarkNodes, positioned with the current reading state; the bookmark's cells are then
        /// matched before Complete.
        /// </summary>
        public void ApplyTableBookmark(BookmarkTable bookmarkTable) {
            TableCursor cursor = new TableCursor(currentRow, currentCell, previousRow, previousCell);
            foreach (BookmarkNode node in bookmarkTable.Nodes) {
                this.bookmarkNodes.AddFront(node);
                node.SetPosition(this.rowCount, inRow, atRowStart);
            }
            this.ApplyRowBookmark(bookmarkTable, cursor);
            bookmarkTable.Complete();
        }

        public override bool HandleRowBookmark(XmlNodeReader reader, BookmarkRow bookmarkRow) {
            TableCursor cursor = new TableCursor(currentRow, currentCell, previousRow, previousCell);
            this.ApplyRowBookmark(bookmarkRow, cursor);
            return false;
        }

        /// <summary>
        /// Cells match only nodes indexed so far; a cell whose node comes later stays in
        /// unmatchedCells.
        /// </summary>
        private void ApplyRowBookmark(BookmarkRow bookmarkRow, TableCursor cursor) {
            foreach (BookmarkCell cell in bookmarkRow.Cells) {
                cell.SetCursor(cursor);
                cell.SetPosition(this.rowCount, inRow, atRowStart);
                CellBookmark cellBookmark;
                if (this.cellBookmarksByName.TryGetValue(cell.Name, out cellBookmark)) {
                    cellBookmark.Cell = cell;
                } else {
                    unmatchedCells.Add(cell);
                }
            }
        }

        public void ApplyCellBookmarks(IEnumerable<BookmarkCell> cells) {
            TableCursor cursor = new TableCursor(currentRow, currentCell, previousRow, previousCell);
            CellBookmark cellBookmark;
            foreach (BookmarkCell cell in cells) {
                cell.SetCursor(cursor);
                cell.SetPosition(this.rowCount, inRow, atRowStart);
                if (this.cellBookmarksByName.TryGetValue(cell.Name, out cellBookmark)) {
                    cellBookmark.Cell = cell;
                } else {
                    unmatchedCells.Add(cell);
                }
            }
        }

        /// <summary>
        /// Unlike TableRow, the table applies the bookmark to itself directly.
        /// </summary>
        public override bool HandleTableBookmark(XmlNodeReader reader, BookmarkTable bookmarkTable) {
            this.RegisterBookmark(bookmarkTable.Bookmark, bookmarkTable);
            this.ApplyTableBookmark(bookmarkTable);
            return false;
        }

        /// <summary>
        /// Pairs a bookmark node found in a cell with the BookmarkCell of the same name, set when
        /// such a cell is applied.
        /// </summary>
        public class CellBookmark {
            private BookmarkCell cell;
            private BookmarkNode node;

            public CellBookmark(BookmarkNode node) {
                this.node = node;
            }

            public BookmarkCell Cell {
                get {
                    return this.cell;
                }
                set {
                    this.cell = value;
                }
            }

            public BookmarkNode Node {
                get {
                    return this.node;
                }
            }
        }
    }
}
