using System.Collections.Generic;
using System.Xml;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// A piece of a template part that does something other than copy its XML: a field, a
    /// repeated bookmark, a table part, a section break... Blocks form a tree: each holds its
    /// child blocks with the paths where they start, in document order. The pre-processing pass
    /// builds the tree (PreProcess), the data pass binds it (UpdateBlocksWithData) and the
    /// processing pass streams the XML, copying up to each child and letting the child read and
    /// write its own part (CopyingProcess, Process).
    /// </summary>
    internal abstract class XmlBlock : XmlPreProcessingReader.IHandleSections
    {
        /// <summary>
        /// A child block and the path where it starts.
        /// </summary>
        internal class PathToBlock
        {
            private readonly PathToElement path;
            private readonly XmlBlock block;

            public PathToBlock(PathToElement path, XmlBlock block)
            {
                this.path = path;
                this.block = block;
            }

            public PathToElement Path
            {
                get { return path; }
            }

            public XmlBlock Block
            {
                get { return block; }
            }

            public override string ToString()
            {
                return path + ": " + block;
            }
        }

        protected DocumentPartProperties documentPartProperties;
        protected FastMergeLinkedList<PathToBlock> children;
        /// <summary>
        /// Blocks that follow this one at its parent's level; the parent takes them when it adds
        /// this block.
        /// </summary>
        protected FastMergeLinkedList<PathToBlock> siblings;
        protected string name;
        private readonly FastMergeLinkedList<XmlBookmarkStart> bookmarkStartTagsEndedByEndOfCell = new FastMergeLinkedList<XmlBookmarkStart>();

        protected XmlBlock(DocumentPartProperties documentPartProperties)
        {
            this.documentPartProperties = documentPartProperties;
            children = new FastMergeLinkedList<PathToBlock>();
            siblings = new FastMergeLinkedList<PathToBlock>();
        }

        #region Properties

        /// <summary>
        /// An ignored block does nothing itself: when it is added to a parent, its children take
        /// its place.
        /// </summary>
        public virtual bool Ignore
        {
            get { return false; }
        }

        public virtual bool IsBookmark
        {
            get { return false; }
        }

        public virtual string Name
        {
            get { return name; }
        }

        public virtual bool EndsInstructionTokens
        {
            get { return false; }
        }

        public virtual bool IsMergeField
        {
            get { return false; }
        }

        public virtual IComparableText ComparableText
        {
            get { return null; }
        }

        /// <summary>
        /// Pre-processing of this block stopped at the end tag of the table cell it is in.
        /// </summary>
        public bool EndedByEndCellTag { get; set; }

        public FastMergeLinkedList<XmlBookmarkStart> BookmarkStartTagsEndedByEndOfCell
        {
            get { return bookmarkStartTagsEndedByEndOfCell; }
        }

        /// <summary>
        /// Names of the bookmarks (repeat blocks) in this block, in document order.
        /// </summary>
        public FastMergeLinkedList<string> Bookmarks
        {
            get
            {
                FastMergeLinkedList<string> bookmarks = new FastMergeLinkedList<string>();
                foreach (PathToBlock child in children)
                {
                    if (child.Block.IsBookmark && child.Block.Name != null)
                        bookmarks.Add(child.Block.Name);
                    bookmarks.AddAll(child.Block.Bookmarks);
                }
                return bookmarks;
            }
        }

        /// <summary>
        /// Names of the merge fields in this block, in document order.
        /// </summary>
        public FastMergeLinkedList<string> FieldMarkers
        {
            get
            {
                FastMergeLinkedList<string> markers = new FastMergeLinkedList<string>();
                foreach (PathToBlock child in children)
                {
                    if (child.Block.IsMergeField && child.Block.Name != null)
                        markers.Add(child.Block.Name);
                    markers.AddAll(child.Block.FieldMarkers);
                }
                return markers;
            }
        }

        public bool GetFieldMarkers(string bookmark, out FastMergeLinkedList<string> markers)
        {
            foreach (PathToBlock child in children)
            {
                if (child.Block.IsBookmark && child.Block.Name == bookmark)
                {
                    markers = child.Block.FieldMarkers;
                    return true;
                }
                if (child.Block.GetFieldMarkers(bookmark, out markers))
                    return true;
            }
            markers = null;
            return false;
        }

        #endregion

        #region Pre-processing

        /// <summary>
        /// Called for each node of this block that no child block takes.
        /// </summary>
        /// <returns>true when this block ends at this node</returns>
        protected virtual bool PreProcessElement(XmlPreProcessingReader reader)
        {
            return false;
        }

        /// <summary>
        /// Reads the nodes after the current one, making child blocks for fields, bookmarks,
        /// tables, comments and drawings, until this block ends (or the input does).
        /// </summary>
        protected void PreProcess(XmlPreProcessingReader reader)
        {
            reader.PushSectionHandler(this);
            try
            {
                while (reader.Read())
                {
                    if (PreProcessNode(reader))
                        return;
                }
            }
            finally
            {
                reader.PopSectionHandler();
            }
        }

        private bool PreProcessNode(XmlPreProcessingReader reader)
        {
            documentPartProperties.MaxDrawingId.Update(reader);

            if (TagClump.IsStart(reader))
            {
                return HandleBookmarkTags(reader, new TagClump(reader, documentPartProperties));
            }
            if (XmlSimpleField.IsStart(reader))
            {
                PathToElement start = reader.Path.Clone();
                AddChild(start, new XmlSimpleField(reader, documentPartProperties));
                return false;
            }
            if (XmlComplexField.IsStart(reader))
            {
                PathToElement start = reader.Path.Clone();
                AddChild(start, new XmlComplexField(reader, documentPartProperties));
                return false;
            }
            if (XmlDrawingObjectProperties.IsStart(reader))
            {
                PathToElement start = reader.Path.Clone();
                AddChild(start, new XmlDrawingObjectProperties(reader, documentPartProperties));
                return false;
            }
            if (reader.IsStartTag("w:tbl"))
            {
                XmlTable table = new XmlTable(reader, this as XmlBookmark, documentPartProperties);
                AddChild(table.StartPath, table);
                return false;
            }
            if (reader.IsStartTag("w:commentRangeStart") || reader.IsStartTag("w:commentRangeEnd"))
            {
                PathToElement start = reader.Path.Clone();
                AddChild(start, new CommentRangeElement(reader, reader.Name == "w:commentRangeStart", documentPartProperties));
                documentPartProperties.CommentReferences.HasComments = true;
                return false;
            }
            if (reader.IsStartTag("w:commentReference"))
            {
                PathToElement start = reader.Path.Clone();
                AddChild(start, new CommentReference(reader, documentPartProperties));
                return false;
            }
            if (reader.IsEndTag("w:tc") && !(this is XmlTableCell))
            {
                // a bookmark still open at the end of its cell: the cell takes over
                EndedByEndCellTag = true;
                return true;
            }
            return PreProcessElement(reader);
        }

        #endregion

        #region Processing

        protected abstract void ProcessingRead(XmlProcessingReader reader);

        public abstract void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage);

        public virtual void Rewrite(XmlWriter writer)
        {
        }

        /// <summary>
        /// Reads this block's part of the input, then writes its output.
        /// </summary>
        protected virtual void Process(XmlProcessingReader reader, XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            ProcessingRead(reader);
            ProcessingWrite(writer, binaryDataStorage);
        }

        protected static void ProcessingRead(XmlBlock block, XmlProcessingReader reader)
        {
            block.ProcessingRead(reader);
        }

        /// <summary>
        /// Copies the input to the writer, handing over to each child block at its path, and
        /// copies the rest after the last child.
        /// </summary>
        protected void CopyingProcess(XmlProcessingReader reader, XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            if (reader.NodeType == XmlNodeType.None)
                reader.Read();
            foreach (PathToBlock child in children)
            {
                reader.CopyUntilPath(writer, child.Path);
                child.Block.Process(reader, writer, binaryDataStorage);
            }
            reader.CopyRest(writer);
        }

        #endregion

        #region Children

        public void AddChild(PathToElement path, XmlBlock block)
        {
            AddChild(path, block, children);
        }

        /// <summary>
        /// Adds the block at path to the list, followed by its siblings. An ignored block is
        /// replaced by its own children.
        /// </summary>
        public void AddChild(PathToElement path, XmlBlock block, FastMergeLinkedList<PathToBlock> into)
        {
            if (block.Ignore)
            {
                foreach (PathToBlock child in block.children)
                    into.Add(child);
            }
            else
            {
                into.Add(new PathToBlock(path, block));
            }
            foreach (PathToBlock sibling in block.siblings)
                into.Add(sibling);
        }

        public void AddSibling(XmlBlock block, PathToElement path)
        {
            AddChild(path, block, siblings);
        }

        #endregion

        #region Bookmark handling

        /// <summary>
        /// Handles a clump of bookmark tags met by this block: end tags first, then start tags.
        /// </summary>
        /// <returns>true when this block ends here</returns>
        public virtual bool HandleBookmarkTags(XmlPreProcessingReader reader, TagClump tags)
        {
            if (tags.EndCount > 0 && HandleBookmarkEndTags(reader, tags))
                return true;
            return HandleBookmarkStartTags(reader, tags);
        }

        /// <summary>
        /// End tags whose start this block does not hold are left in place.
        /// </summary>
        public virtual bool HandleBookmarkEndTags(XmlPreProcessingReader reader, ITagClump tags)
        {
            return false;
        }

        /// <summary>
        /// Makes a bookmark block for the start tags of the clump and adds it as a child; then
        /// handles what is left in the clump that ended it.
        /// </summary>
        public bool HandleBookmarkStartTags(XmlPreProcessingReader reader, ITagClump tags)
        {
            if (tags.StartCount == 0)
                return false;

            XmlBookmark bookmark = new XmlBookmark(reader, tags, documentPartProperties);
            if (bookmark.EndedByEndCellTag)
            {
                // the bookmark goes on past its table cell: the table pairs its tags
                foreach (XmlBookmarkStart startTag in tags.StartTags)
                    BookmarkStartTagsEndedByEndOfCell.Add(startTag);
                foreach (XmlBookmarkStart startTag in bookmark.BookmarkStartTagsEndedByEndOfCell)
                    BookmarkStartTagsEndedByEndOfCell.Add(startTag);
                tags.PurgeTags();
                if (tags.PointsToActualTags)
                    AddChild(tags.StartPath, (TagClump)tags);
                AddChild(bookmark.StartPath, bookmark);
                EndedByEndCellTag = true;
                return true;
            }
            if (bookmark.StartTagsBefore != null)
                AddChild(bookmark.StartTagsBefore.StartPath, bookmark.StartTagsBefore);
            AddChild(bookmark.StartPath, bookmark);

            ITagClump endTags = bookmark.EndTags;
            if (endTags == null)
                return false;
            if (endTags.StartCount == 0 && endTags.EndCount == 0 && !endTags.Ignore)
            {
                TagClump endClump = (TagClump)endTags;
                AddChild(endClump.StartPath, endClump);
                endClump.AlreadyAdded = true;
            }
            if (endTags.EndCount > 0 && HandleBookmarkEndTags(reader, endTags))
                return true;
            return HandleBookmarkStartTags(reader, endTags);
        }

        #endregion

        #region Section handling

        public virtual void HandleSectionPropertiesToBeSkipped(PathToElement path)
        {
            AddChild(path, new XmlSkipSectionPropertiesBlock(documentPartProperties, path));
        }

        public virtual void HandleSectionBreak(LinkedListNode<XmlWholeElement> sectionProperties, PathToElement path, ParagraphElementProperty.IConsumableParagraph paragraph)
        {
            AddChild(path, new XmlSectionBreak(sectionProperties, documentPartProperties, paragraph));
        }

        public virtual void HandleSectionProperties(LinkedListNode<XmlWholeElement> sectionProperties, PathToElement path)
        {
            AddChild(path, new XmlSectionProperties(sectionProperties, documentPartProperties));
        }

        #endregion

        #region Data

        /// <summary>
        /// Binds the child blocks to the data: each repeat block to its repeat block data (or a
        /// grouping); a repeat block with no data is set as ignored and its children take its
        /// place, so it is written back unchanged. Each field is bound to its source.
        /// </summary>
        public void UpdateBlocksWithData(DataParameter data)
        {
            FastMergeLinkedList<PathToBlock> updated = new FastMergeLinkedList<PathToBlock>();
            foreach (PathToBlock child in children)
            {
                XmlBlock block = child.Block;
                IXmlRepeatBlock repeatBlock = block as IXmlRepeatBlock;
                if (repeatBlock != null && block.IsBookmark)
                {
                    DataParameter blockData;
                    int maxRepetitions;
                    IRepeatingAdvancer groupAdvancer;
                    if (data.SetRepeatBlock(repeatBlock.Name, out blockData, out maxRepetitions))
                    {
                        repeatBlock.SetData(blockData, maxRepetitions);
                        block.UpdateBlocksWithData(blockData);
                        blockData.DefaultDataRows.AfterRepeatBlock = true;
                    }
                    else if (data.DefaultDataRows != null && repeatBlock.SetGroupData(data, out groupAdvancer))
                    {
                        data.DefaultDataRows.AddGroupMarker((GroupBlockAdvancer)groupAdvancer);
                        IRepeatingAdvancer outerAdvancer = data.StartGroup(groupAdvancer);
                        block.UpdateBlocksWithData(data);
                        data.EndGroup(outerAdvancer);
                    }
                    else
                    {
                        repeatBlock.SetAsIgnored();
                        block.UpdateBlocksWithData(data);
                        foreach (PathToBlock inner in block.children)
                            updated.Add(inner);
                        continue;
                    }
                    updated.Add(child);
                    continue;
                }

                IField field = block as IField;
                if (field != null)
                {
                    XmlMergeFieldMarker marker = field.CreateMergeFieldMarker(data);
                    if (marker != null && data.DefaultDataRows != null)
                        data.DefaultDataRows.AddMarker(marker);
                }
                block.UpdateBlocksWithData(data);
                updated.Add(child);
            }
            // the list object is kept: a table part shares it with its repeat processor
            children.Clear();
            foreach (PathToBlock child in updated)
                children.Add(child);
        }

        #endregion
    }
}
