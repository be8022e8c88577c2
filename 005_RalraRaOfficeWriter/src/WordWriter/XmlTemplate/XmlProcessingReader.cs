/*
 * Reads a WordprocessingML template forward while tracking its path, and lets queued filters
 * change what the caller sees. Filters are queued in path order. When the reader's path equals the
 * head filter's Path, that filter is dequeued and started, and filters whose Ignore is true are
 * dropped from the front. A started filter installs a delegate that, after each advance, chooses
 * to skip the current element, skip just its tag, or stop. Skip and copy methods run toward a goal
 * set on the path object, and each advance passes through SkipToUnfiltered.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class XmlProcessingReader : ContextualXmlReader<PathToElementWithGoal>
    {
        private enum FilterAction : byte
        {
            DontSkip = 0,
            SkipWholeElement = 1,
            SkipTag = 2
        }

        private delegate FilterAction FilterInput(ContextualXmlReader<PathToElementWithGoal> sender);

        /// <summary>
        /// Active filter delegate, where null means no filtering; set by FilterToContent and able
        /// to clear itself.
        /// </summary>
        private FilterInput _filter;

        /// <summary>
        /// Only the head is ever checked, so a filter is not started until every filter ahead of it
        /// has been dequeued.
        /// </summary>
        private readonly Queue<IFilter> _filters;

        public interface IFilter
        {
            bool Ignore { get;}
            PathToElement Path { get; }

            /// <summary>
            /// Starts the filter, but DOES NOT dequeue it from the filter queue: You need to do that yourself (in the XmlPReocessingReader, do "reader._filters.Dequeue();")
            /// </summary>
            void Start(XmlProcessingReader reader);
        }

        #region Constructor(s)

        protected XmlProcessingReader(XmlProcessingReader baseReader) : base(baseReader)
        {
            // Shares the same queue instance, so filters dequeued through either reader are gone
            // for both; the active filter is copied here, and Update copies it back.
            _filters = baseReader._filters;
            _filter = baseReader._filter;
        }

        public XmlProcessingReader(System.IO.Stream stream, Queue<IFilter> filters)
            : base(stream)
        {
            _filters = filters;
            // Discards leading ignored filters before the first read.
            PruneIgnoredFilters();
        }

        public XmlProcessingReader(string xml, Queue<IFilter> filters)
            : base(xml)
        {
            _filters = filters;
            PruneIgnoredFilters();
        }

        #endregion

        public bool AfterGoal
        {
            get { return path.AfterGoal; }
        }

        private void SkipElementNoFilter()
        {
            // If the current element was already entered, its context is exited before Skip jumps
            // over the whole element; the context is then updated for the new node.
            if (entered)
                ExitElementContext();
            reader.Skip();
            UpdateContext();
        }

        private bool SkipToUnfiltered()
        {
            // Starts any filter whose path has been reached, then applies the active filter
            // repeatedly. Whole elements are skipped, single tags are passed with the unfiltered
            // base.Read, and DontSkip stops on the current node. The filter may also switch itself
            // off, which ends the loop. Returns false only when base.Read reaches the end.
            StartFilter();
            while (_filter != null)
            {
                switch (_filter(this))
                {
                    case FilterAction.SkipWholeElement:
                        SkipElementNoFilter();
                        break;

                    case FilterAction.SkipTag:
                        if (!base.Read())
                            return false;
                        break;

                    case FilterAction.DontSkip:
                        return true;
                }
                // A skip can land on the next queued filter's path, so this is checked again after
                // every step.
                StartFilter();
            }
            return true;
        }

        private void StartFilter()
        {
            if (_filters.Count == 0)
                return;
            if (_filters.Peek().Path.Equals(path))
            {
                _filters.Dequeue().Start(this);
                // Starting a filter may expose ignored filters behind it, so they are cleared from
                // the front again.
                PruneIgnoredFilters();
            }
        }

        private void PruneIgnoredFilters()
        {
            if (_filters.Count == 0)
                return;
            // Stops at the first filter that is not ignored; ignored filters behind it stay queued
            // until they reach the front.
            while (_filters.Peek().Ignore)
            {
                _filters.Dequeue();
                if (_filters.Count == 0)
                    return;
            }
        }

        #region Skip Methods

        public override bool Read()
        {
            // Filtering runs after every advance, so the caller never stops on a node that the
            // active filter skips.
            if (!base.Read()) return false;
            return SkipToUnfiltered();
        }
        public void SkipElement()
        {
            SkipElementNoFilter();
            SkipToUnfiltered();
        }
        public void SkipUntilPath(PathToElement goal)
        {
            // The goal is set on the path object, which then reports BeforeGoal and GoalIsChild to
            // drive the skip loop.
            path.SetNewGoal(goal);
            SkipUntilGoal();
        }
        #endregion

        #region Copy Methods (copy WITH advancing)

        public void CopyTag(XmlFragment fragment)
        {
            // Append advances past start and end tags; the context is then updated and filtered
            // nodes are skipped.
            fragment.Append(reader);
            UpdateContext();
            SkipToUnfiltered();
        }

        protected void CopyElement(XmlWriter writer)
        {
            if (entered)
                ExitElementContext();
            // WriteNode copies the whole subtree and moves the reader past it.
            writer.WriteNode(reader, false);
            UpdateContext();
            SkipToUnfiltered();
        }

        public void CopyUntilPath(XmlWriter writer, PathToElement goal)
        {
            path.SetNewGoal(goal);
            CopyUntilGoal(writer);
        }
        public void CopyUntilPath(XmlFragment fragment, PathToElement goal)
        {
            path.SetNewGoal(goal);
            CopyUntilGoal(fragment);
        }
        public void CopyRest(XmlWriter writer)
        {
            try
            {
                // Filtered copying continues only while a filter is queued or active; after that,
                // the tail is copied with plain WriteNode, without context or filter work.
                while (!reader.EOF)
                {
                    if (entered)
                        ExitElementContext();
                    writer.WriteNode(reader, false);
                    UpdateContext();
                    SkipToUnfiltered();

                    if (_filters.Count == 0 && _filter == null)
                        break;
                }

                while (!reader.EOF)
                {
                    writer.WriteNode(reader, false);
                }
            }
            catch (Exception)
            {
                // Any failure in either loop surfaces as SAException with a generic message.
                throw new SAException("There was an unexpected error processing the WordTemplate");
            }
        }

        public XmlFragment CopyUntilPath(PathToElement goal)
        {
            // A null goal is rejected before anything is read.
            if (goal == null)
                throw new ArgumentNullException("goal");
            XmlFragment fragment = new XmlFragment();
            CopyUntilPath(fragment, goal);
            return fragment;
        }

        public void CopyWhitespace(XmlFragment fragment)
        {
            // Copies consecutive whitespace nodes, each copy advancing the reader, until a
            // non-whitespace node is current.
            while (whitespace)
                CopyElement(fragment);
        }
        #endregion

        #region Element copy methods

        public XmlStartElement CopyStartTag()
        {
            // Captures the current start tag without advancing or updating context.
            XmlStartElement ret = new XmlStartElement(reader, false);
            return ret;
        }

        public void CopyStartTag(XmlFragment fragment)
        {
            fragment.Append(reader);
            UpdateContext();
            SkipToUnfiltered();
        }
        public void CopyStartTag(XmlWriter writer)
        {
            // Writes only the open tag and its attributes, so the element stays open on the writer
            // and the caller must write its end; Read then advances with filtering.
            writer.WriteStartElement(reader.Name);
            writer.WriteAttributes(reader, false);
            Read();
        }
        #endregion

        public override XmlWholeElement CopyElement()
        {
            // The base copy advances past the element; filtering then runs on the new node.
            XmlWholeElement ret = base.CopyElement();
            SkipToUnfiltered();
            return ret;
        }

        #region SubstreamOtherMethods
        public XmlReader ReadSubtree()
        {
            // Under the XmlReader contract, this reader must not be moved until the returned
            // subtree reader is closed.
            if (entered)
                ExitElementContext();
            return reader.ReadSubtree();
        }
        #endregion

        #region Helper Methods
        private void SkipUntilGoal()
        {
            while (path.BeforeGoal)
            {
                // When the goal is a child, Read enters one node at a time toward it; otherwise
                // whole sibling elements are skipped.
                if (path.GoalIsChild)
                {
                    if (!Read()) // Make sure we advance past the whitespace
                        //Bug #26100: In a header, there is no content and running Cell.Merge() several
                        //times reaches the end of the file here. All those tables in the header have
                        //no contents at all.
                        break;
                }
                else
                {
                    SkipElement();
                }
            }
            // Runs filtering once more on the node where the goal left the reader.
            SkipToUnfiltered();
        }
        public XmlProcessingReaderUntilGoal ReadUntilGoal(PathToElement goal)
        {
            // Returns a wrapper bound to this reader and goal; nothing is read here.
            return new XmlProcessingReaderUntilGoal(this, goal);
        }
        #endregion

        #region Protected Copy
        protected void CopyUntilGoal(XmlFragment fragment)
        {
            while (path.BeforeGoal)
            {
                if (path.GoalIsChild)
                {
                    if (whitespace)
                    {
                        CopyElement(fragment);
                    }
                    else if (reader.NodeType == XmlNodeType.Element)
                    {
                        // Don't need an end element in this case, since we technically haven't "entered" it yet. Just append this start
                        fragment.Append(reader);
                        UpdateContext();
                        SkipToUnfiltered();
                    }

                }
                else if (path.GoalIsMatchingEndTag)
                {
                    // When the goal is this element's own end tag, nodes are copied one tag at a
                    // time, so child start and end tags are appended individually.
                    CopyStartTag(fragment);
                }
                else if (reader.NodeType == XmlNodeType.EndElement)
                {
                    // Just copy the end, no need for more context.
                    fragment.Append(reader);
                    UpdateContext();
                    SkipToUnfiltered();
                }
                else
                {
                    // Any other node before the goal is copied whole, together with its subtree.
                    CopyElement(fragment);
                }
            }
        }

        // The Whitespace filtering we do doesn't apply here, since most all the time, 
        // we're copying to an existing paragraph, where we don't want ad hoc preserving.
        // (It could replace context switches on automatically)
        protected void CopyUntilGoal(XmlWriter writer)
        {
            while (path.BeforeGoal)
            {
                if (path.GoalIsChild)
                {
                    if (whitespace)
                    {
                        CopyElement(writer);
                    }
                    else if (reader.NodeType == XmlNodeType.Element)
                    {
                        // Don't need an end element in this case, since we technically haven't "entered" it yet. Just append this start
                        writer.WriteStartElement(reader.Name);
                        writer.WriteAttributes(reader, false);
                        Read();
                    }

                }
                else if (reader.NodeType == XmlNodeType.EndElement)
                {
                    // Just copy the end, no need for more context.
                    writer.WriteEndElement();
                    // Uses the filtered Read, so nodes the active filter skips are not written.
                    Read();
                }
                else
                {
                    CopyElement(writer);
                }
            }
        }
        #endregion

        /// <summary>
        /// Drops run and paragraph property elements entirely, and skips only the w:p and w:r tags
        /// themselves; that matches both their start and end tags, since Name is the same. For
        /// example,
        /// &lt;w:p&gt;&lt;w:pPr/&gt;&lt;w:r&gt;&lt;w:rPr/&gt;&lt;w:t&gt;x&lt;/w:t&gt;&lt;/w:r&gt;&lt;/w:p&gt;
        /// yields only &lt;w:t&gt;x&lt;/w:t&gt;.
        /// </summary>
        private static FilterAction ContentOnly(ContextualXmlReader<PathToElementWithGoal> reader)
        {
            switch (reader.Name)
            {
                case "w:rPr":
                case "w:pPr": // For past our pPr properties element
                    return FilterAction.SkipWholeElement;
                case "w:p":
                case "w:r":
                    return FilterAction.SkipTag;
            }
            return FilterAction.DontSkip;
        }

        public void FilterToContent(PathToElement endPath)
        {
            // The delegate captures endPath. Clearing happens before the decision, so the node at
            // endPath still receives an action. Nodes for which endPath.IsBefore(reader.Path) is
            // true pass untouched, and all others go through ContentOnly.
            _filter = 
            (ContextualXmlReader<PathToElementWithGoal> reader) =>
            {
                // Order is important here.
                if (endPath.Equals(reader.Path))
                    _filter = null;

                if (endPath.IsBefore(reader.Path))
                    return FilterAction.DontSkip;
                else
                    return ContentOnly(reader);
            };
        }
        #region CopyMembers

        protected void Update(XmlProcessingReader baseReader)
        {
            // Copies this reader's context flags and active filter into baseReader; the queue
            // needs no copy because both readers share it.
            baseReader.entered = entered;
            baseReader.whitespace = whitespace;
            baseReader._filter = _filter;
        }
        #endregion
    }
}
