/*
 * Groups consecutive table row spans into a tree so that bookmark repeats can be layered over row
 * ranges. Repeat attaches a bookmark to this span, or passes it to the one child covering the
 * range, or replaces the covered children with a nested RowSpan that carries it. Finalize then
 * finalizes the children and wraps their blocks in one XmlRepeatElements per bookmark, so Repeat
 * calls must come first to have any effect on its result.
 */
using System;
using System.Collections.Generic;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
    class RowSpan : IRowSpan
    {
        public RowSpan(IRowSpan[] rows, BookmarkInformation info, DocumentPartProperties documentPartProperties)
            : this(rows, documentPartProperties)
        {
            this.infos.Add(info, true);
        }

        public PathToElement StartPath { get { return this.startPath; } }
        public PathToElement EndPath { get { return this.endPath; } }
        public UInt32 FirstRow { get { return this.firstRow; } }
        public UInt32 LastRow { get { return this.lastRow; } }

        private readonly UInt32 firstRow;
        private readonly UInt32 lastRow;
        private DocumentPartProperties documentPartProperties;
        private PathToElement endPath;
        /// <summary>
        /// The bookmarks attached to this span, kept in sorted order. SortedDictionary.Add throws
        /// when a bookmark is already present.
        /// </summary>
        private readonly SortedDictionary<BookmarkInformation, bool> infos;
        private IRowSpan[] rows;
        private PathToElement startPath;

        /// <summary>
        /// The bounds and paths come from rows[0] and the last entry, so rows must not be empty.
        /// </summary>
        private RowSpan(IRowSpan[] rows, DocumentPartProperties documentPartProperties)
        {
            this.rows = rows;
            this.firstRow = rows[0].FirstRow;
            this.startPath = rows[0].StartPath;
            this.lastRow = rows[rows.Length - 1].LastRow;
            this.endPath = rows[rows.Length - 1].EndPath;

            this.infos = new SortedDictionary<BookmarkInformation, bool>();

            this.documentPartProperties = documentPartProperties;
        }

        public void Repeat(UInt32 startRow, UInt32 endRow, BookmarkInformation newInfo)
        {
            // When the range matches this span's rows exactly, the bookmark is added here instead
            // of creating a new level.
            if (startRow == this.FirstRow && endRow == this.LastRow)
            {
                this.infos.Add(newInfo, true);
            }
            else
            {
                int firstSubSpan = 0; // assume that our span will lie in 1 subspan
                int lastSubSpan = this.rows.Length - 1;
                int i;

                // Finds the first child ending at or after startRow and the last child starting at
                // or before endRow. If none is found, the defaults 0 and the last index stand.
                for (i = 0; i < this.rows.Length; ++i)
                {
                    if (this.rows[i].LastRow >= startRow)
                    {
                        firstSubSpan = i;
                        break;
                    }
                }
                for (i = this.rows.Length - 1; i >= 0; --i)
                {
                    if (this.rows[i].FirstRow <= endRow)
                    {
                        lastSubSpan = i;
                        break;
                    }
                }

                if (firstSubSpan == lastSubSpan)
                {
                    this.rows[firstSubSpan].Repeat(startRow, endRow, newInfo);
                }
                else
                {
                    // The covered children collapse into one new span, widened to whole children.
                    // With children over rows 1-2, 3-4, 5-6 and 7-8, Repeat(4, 5) covers children
                    // 1 and 2, and the result is [1-2, RowSpan(3-6), 7-8].
                    IRowSpan[] newRows = new IRowSpan[this.rows.Length - (lastSubSpan - firstSubSpan + 1) + 1];

                    if (firstSubSpan > 0)
                    {
                        Array.Copy(this.rows, newRows, firstSubSpan);
                    }
                    if (lastSubSpan < rows.Length - 1)
                    {
                        Array.Copy(this.rows, lastSubSpan + 1, newRows, firstSubSpan + 1, this.rows.Length - (lastSubSpan + 1));
                    }

                    IRowSpan[] repeatedRows = new IRowSpan[lastSubSpan - firstSubSpan + 1];
                    Array.Copy(this.rows, firstSubSpan, repeatedRows, 0, repeatedRows.Length);

                    newRows[firstSubSpan] = new RowSpan(repeatedRows, newInfo, documentPartProperties);

                    this.rows = newRows;
                }
            }
        }

        public ChildrenAndSiblings Finalize()
        {
            // Blocks from every child but the last, plus the last child's own children, become
            // children of this span. Only the last child's siblings stay siblings, outside the
            // repeat blocks.
            int lastIndex = this.rows.Length - 1;

            FastMergeLinkedList<XmlBlock.PathToBlock> firstChildren = new FastMergeLinkedList<XmlBlock.PathToBlock>();
            for ( int i = 0; i < lastIndex; ++i )
            {
                ChildrenAndSiblings tuple = this.rows[i].Finalize();
                firstChildren.AddAll( tuple.Children );
                firstChildren.AddAll( tuple.Siblings );
            }

            ChildrenAndSiblings lastTuple = this.rows[lastIndex].Finalize();
            firstChildren.AddAll( lastTuple.Children );

            FastMergeLinkedList<XmlBlock.PathToBlock> siblings = new FastMergeLinkedList<XmlBlock.PathToBlock> ();
            siblings.AddAll( lastTuple.Siblings );

            // Each bookmark wraps the blocks built so far in a new XmlRepeatElements running from
            // StartPath to EndPath. The first bookmark in sorted order is therefore innermost and
            // the last outermost; with no bookmarks the children are returned unwrapped.
            foreach ( BookmarkInformation info in this.infos.Keys )
            {
                FastMergeLinkedList<XmlBlock.PathToBlock> siblingHolder = new FastMergeLinkedList<XmlBlock.PathToBlock>();
                XmlBlock block = new XmlRepeatElements( info, firstChildren, this.EndPath, documentPartProperties );
                siblingHolder.Add( new XmlBlock.PathToBlock( this.StartPath, block ) );
                firstChildren = siblingHolder;
            }

            return new ChildrenAndSiblings( firstChildren, siblings );
        }
    }
}
