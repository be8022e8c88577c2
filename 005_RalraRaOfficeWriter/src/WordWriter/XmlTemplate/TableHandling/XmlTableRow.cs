/*
 * Models one table row while a Word XML template is being preprocessed. The constructor registers
 * the row with its table, reads the row's elements, creates an XmlTableCell for each w:tc, and
 * then closes the row. Repeat bookmarks that cover a single column go to that cell, and their
 * start and end tag writers are placed around the row. Other repeat bookmarks are stored and
 * applied in Finalize, which wraps the row's children in one XmlRepeatElements layer per stored
 * bookmark. Finalize clears the cell list, so Repeat has to run before it.
 */
using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
	internal class XmlTableRow : XmlTablePart<XmlRepeatElements>, IRowSpan
	{
		/// <summary>
		/// Zero-based row number, returned as both FirstRow and LastRow because the row spans only
		/// itself.
		/// </summary>
		private readonly uint index;
		/// <summary>
		/// Used as a sorted set; the value is always true, and adding the same bookmark twice
		/// throws.
		/// </summary>
		private readonly SortedDictionary<BookmarkInformation, bool> infos;
		private List<XmlTableCell> cells;
		private XmlTableRow lastRow;
		private XmlTableRow next;
		/// <summary>
		/// Assigned from outside; AddCellBookmark adds to it, and Finalize starts nesting from it.
		/// </summary>
		private Shared.FastMergeLinkedList<XmlBlock.PathToBlock> startingChildren;

		/// <summary>Holds each bookmark, cell or other tags.</summary>
		/// <param name="index">Which row this is in the table, zero indexed.</param>
		/// <param name="documentPartProperties">contains document level values that need to be shared</param>
		/// <exception cref="SAException"></exception>
		public XmlTableRow(XmlPreProcessingReader reader, uint index, XmlTable containingTable, DocumentPartProperties documentPartProperties) : base(reader, containingTable, documentPartProperties)
		{
			this.index = index;
			cells = new List<XmlTableCell>();
			infos = new SortedDictionary<BookmarkInformation, bool>();

			// PreProcess runs between the table's StartRow and EndRow, and the cells it creates
			// draw on containingTable.StartTagsForNextCell.
			containingTable.StartRow(this);
			PreProcess(reader);
			containingTable.EndRow();
		}

        #region Properties

        /// <summary>
        /// Throws for a column beyond the cells read, and fails after Finalize because cells is
        /// then null.
        /// </summary>
        private XmlTableCell this[ushort column] => cells[column];

        public XmlTableRow Next
        {
            get => next;
            set => next = value;
        }

        public Shared.FastMergeLinkedList<XmlBlock.PathToBlock> StartingChildren
        {
            get => startingChildren;
            set => startingChildren = value;
        }

        /// <summary>
        /// Another name for the base class's siblings list, into which cell bookmark end tags are
        /// inserted.
        /// </summary>
        public Shared.FastMergeLinkedList<XmlBlock.PathToBlock> BlocksAfter
        {
            get => siblings;
            set => siblings = value;
        }

        public uint FirstRow => index;

        public uint LastRow => index;

        #endregion

        #region IRowSpan Members

        public void Repeat(uint startRow, uint endRow, BookmarkInformation info)
        {
            // Only a bookmark whose first and last column match is handled at cell level;
            // multi-column or column-less bookmarks wait for Finalize.
            if (info.HasColumns && info.FirstColumn == info.LastColumn)
            {
                XmlTableCell cell = this[info.FirstColumn];
                cell.Repeat(info);
                AddCellBookmark(info);
            }
            else
            {
                infos.Add(info, true);
            }
        }

        #endregion

        /// <summary>
        /// E.g. with stored bookmarks A before B in sort order, seed ends as [Repeat(B, [Repeat(A,
        /// startingChildren)])], so the last bookmark is the outermost.
        /// </summary>
        public ChildrenAndSiblings Finalize()
        {
            Shared.FastMergeLinkedList<XmlBlock.PathToBlock> returnSiblings = new Shared.FastMergeLinkedList<XmlBlock.PathToBlock>();
            Shared.FastMergeLinkedList<XmlBlock.PathToBlock> seed = startingChildren;

            foreach (XmlTableCell cell in cells)
            {
                // Each cell is added as a child at its start path into the starting children list.
                AddChild(cell.StartPath, cell, seed);
            }

            foreach (BookmarkInformation info in infos.Keys)
            {
                Shared.FastMergeLinkedList<XmlBlock.PathToBlock> returnThis = new Shared.FastMergeLinkedList<XmlBlock.PathToBlock>();
                // Each repeat spans this row's StartPath to EndPath and wraps the previous seed.
                XmlRepeatElements repeatElements = new XmlRepeatElements(info, seed, EndPath, documentPartProperties);
                returnThis.Add(new XmlBlock.PathToBlock(StartPath, repeatElements));
                seed = returnThis;
            }

            returnSiblings.AddAll(siblings);
            // After this the indexer and AddCellBookmark can no longer use the cells.
            cells = null;  //let the garbage collector do its thing.

            return new ChildrenAndSiblings(seed, returnSiblings);
        }

        protected override bool PreProcessElement(XmlPreProcessingReader reader)
        {
            // Constructing the cell reads that cell's content from the reader; the base class
            // still handles the element afterwards.
            if (reader.IsStartTag("w:tc"))
            {
                XmlTableCell cell = new XmlTableCell(reader, containingTable, containingTable.StartTagsForNextCell, documentPartProperties);
                cells.Add(cell);
            }

            return base.PreProcessElement(reader);
        }

        /// <summary>
        /// The start tag goes at the first cell's start path. The end tag goes at the first block
        /// already after the row, or else at the next row's start, or at the table's end for the
        /// last row; AddFirst puts it ahead of the other siblings.
        /// </summary>
        private void AddCellBookmark(BookmarkInformation info)
        {
            //if has cols, start tag goes in cell, end tag goes after cell.
            startingChildren.Add(new XmlBlock.PathToBlock(cells[0].StartPath, new WriteDelegateOnce(new WriteDelegateOnce.WriteTo(info.WriteStartTag), documentPartProperties)));
            XmlBlock.PathToBlock siblingOfLast;
            PathToElement path;

            if (BlocksAfter.Count > 0)
            {
                siblingOfLast = BlocksAfter.First;
                path = siblingOfLast.Path;
            }
            else
                path = (next == null) ? containingTable.EndPath : next.StartPath;
			
            BlocksAfter.AddFirst(new XmlBlock.PathToBlock(path, new WriteDelegateOnce(new WriteDelegateOnce.WriteTo(info.WriteEndTag), documentPartProperties)));
        }

        public override bool HandleBookmarkTags(XmlPreProcessingReader reader, TagClump tags)
        {
            // The tags become a child of this row at their start path and are also handed to the
            // table.
            AddChild(tags.StartPath, tags);                   // rows always start a new list of children contained within the table
            containingTable.HandleBookmarkTags(tags);     // if tags are before first cell they're actually preparing for the start of the next cell...
            return false;                               // don't actually create any children, those will be added during a later call to Finalize.
        }
    }
}
