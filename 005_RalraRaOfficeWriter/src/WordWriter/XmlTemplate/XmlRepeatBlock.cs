/*
 * Base for bookmarked repeat blocks that write their template content once per data repetition.
 * ProcessingRead splits the content into fragments: one up to each child block, plus a final one
 * up to EndPath, so there is always one more fragment than there are children. SetData or
 * SetGroupData must run before ProcessingWrite to assign bindingAdvancer. ProcessingWrite starts
 * the first repetition; with no rows it calls WriteZeroRepetitions, and otherwise it writes
 * fragments interleaved with children for each repetition, with betweenRepetitions between them.
 * Subclasses supply the two hooks and the section break fields.
 */
using System.Collections.Generic;
using System.Xml;
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.Data.BindingAdvancers;
using System.Text.RegularExpressions;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal abstract class XmlRepeatBlock : XmlBlock, IXmlRepeatBlock
    {
        private const string groupingNameRegexString = @"group\d*_(?<name>\w+)";
        private const string groupingNumberRegexString = @"groupColumn\d*_(?<number>\d+)";

        protected XmlFragment betweenRepetitions;

        private DataSource dataSource;

        protected PathToElement endPath;

        protected XmlSectionBreak firstSectionBreak;

        protected List<XmlFragment> fragments;

        private OutputRowsHandler<DataSourceBinding, XmlMergeFieldMarker, OutputRowsHandlerHelper> handler;

        protected XmlSectionBreak lastSectionBreak;

        private PathToElement path;

        private BookmarkTags.BookmarkInformation info;

        private IRepeatingAdvancer bindingAdvancer;

        /// <summary>
        /// Matching is case-insensitive and unanchored. "Group1_Region" captures name "Region".
        /// "groupColumn2_5" fails the first alternative at "C", then captures number "5".
        /// </summary>
        private readonly Regex groupingRegex = new Regex("group\\d*_(?<name>\\w+)|groupColumn\\d*_(?<number>\\d+)", RegexOptions.IgnoreCase);

        protected abstract void WriteZeroRepetitions(XmlWriter writer);

        protected abstract void WriteBeforeFirstRepetition(XmlWriter writer);

        #region Constructors

        protected XmlRepeatBlock(BookmarkInformation info, DocumentPartProperties documentPartProperties)
            : base(documentPartProperties)
        {
            name = info.Name;
            Info = info;
        }

        protected XmlRepeatBlock(BookmarkInformation info, PathToElement endPath, FastMergeLinkedList<PathToBlock> children, DocumentPartProperties documentPartProperties)
            : this(info, documentPartProperties)
        {
            this.children = children;
            this.endPath = endPath;
        }

        protected XmlRepeatBlock(DocumentPartProperties documentPartProperties)
            : base(documentPartProperties)
        {
        }

        #endregion

        #region Public Method

        private bool Grouping
        {
            set { Info.Grouping = value; }
        }

        public PathToElement StartPath
        {
            get { return path; }
            protected set { path = value; }
        }

        public PathToElement EndPath
        {
            get { return endPath; }
        }

        public override bool IsBookmark
        {
            get { return true; }
        }

        public override string Name
        {
            get { return name; }
        }

        #endregion

        #region ImlProcessingXmlBlock Overrides

        protected override void ProcessingRead(XmlProcessingReader reader)
        {
            fragments = new List<XmlFragment>();
            // Reading each child block consumes its content, so the next CopyUntilPath starts
            // after that child.
            foreach (PathToBlock p in children)
            {
                fragments.Add(reader.CopyUntilPath(p.Path));
                ProcessingRead(p.Block, reader);
            }
            fragments.Add(reader.CopyUntilPath(EndPath));
        }

        public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            bindingAdvancer.StartFirstRepetition();
            // AfterLast straight after StartFirstRepetition means there are no rows.
            // NextWritingSet is called before the zero-repetition output.
            if (bindingAdvancer.AfterLast)
            {
                bindingAdvancer.NextWritingSet();
                WriteZeroRepetitions(writer);
                return;
            }

            WriteBeforeFirstRepetition(writer);

            int x = 0;
            foreach (PathToBlock p in children)
            {
                fragments[x++].WriteTo(writer);

                // A final child that is XmlSectionProperties is skipped while another repetition
                // follows, so with 3 repetitions it is written only in the third.
                if (!(p.Block is XmlSectionProperties) || (x != children.Count || !bindingAdvancer.HasNext()))
                {
                    p.Block.ProcessingWrite(writer, binaryDataStorage);
                }
            }
            fragments[x].WriteTo(writer);
            if (firstSectionBreak != null)
            {
                // Runs once, after the first repetition, before any later repetition is written.
                firstSectionBreak.CopyPropertiesFollowing(lastSectionBreak);
            }
            // Each Next call advances one repetition until it returns false; the body repeats the
            // first pass.
            while (bindingAdvancer.Next())
            {
                if (betweenRepetitions != null)
                    betweenRepetitions.WriteTo(writer);
                x = 0;
                foreach (PathToBlock p in children)
                {
                    fragments[x++].WriteTo(writer);
                    if (!(p.Block is XmlSectionProperties) || (x != children.Count || !bindingAdvancer.HasNext()))
                    {
                        p.Block.ProcessingWrite(writer, binaryDataStorage);
                    }
                }
                fragments[x].WriteTo(writer);
            }
        }

        public override void Rewrite(XmlWriter writer)
        {
            throw new SAException("Bookmarks cannot be rewritten");
        }

        public bool SetGroupData(DataParameter data, out IRepeatingAdvancer groupAdvancer)
        {
            // Returns false, leaving the advancer unset, unless the Enterprise edition flag is
            // set, the scope is inside a repeat block (DefaultDataRows not null), and the bookmark
            // name matches the grouping pattern.
            if (!documentPartProperties.PropertyBag.LicenseKey.EnterpriseEdition)
            {
                groupAdvancer = null;
                return false;
            }

            if (data.DefaultDataRows == null)
            {
                groupAdvancer = null;
                return false;
            }
            var groupingMatch = groupingRegex.Match(Info.Name);
            
            if (!groupingMatch.Success)
            {
                groupAdvancer = null;
                return false;
            }

            var nameMatch = groupingMatch.Groups["name"];
            if (nameMatch.Success)
            {
                string realName;
                // A captured name with an alias is replaced by its mapped name; otherwise it is
                // used as written.
                if (!documentPartProperties.GroupAliases.TryGetValue(nameMatch.Value, out realName))
                {
                    realName = nameMatch.Value;
                }
                groupAdvancer = new GroupBlockAdvancer(realName, data.BindingAdvancer);
                bindingAdvancer = groupAdvancer;
            }
            else
            {
                var numberMatch = groupingMatch.Groups["number"];
                // The pattern guarantees digits, but a run too large for int makes int.Parse throw
                // OverflowException.
                int column = int.Parse(numberMatch.Value);
                groupAdvancer = new GroupBlockAdvancer(column, data.BindingAdvancer);
                bindingAdvancer = groupAdvancer;
            }

            Grouping = true;
            data.DefaultDataRows.UseMe = true;
            return true;
        }

        public void SetData(DataParameter data, int maxRepetitions)
        {
            // Takes the advancer of the scope passed in, which for a repeat block's own scope is
            // its rows' RepeatBlockAdvancer.
            bindingAdvancer = data.BindingAdvancer;
            Grouping = false;
        }

        public virtual void SetAsIgnored()
        {
        }

        #endregion

        public DataSource DataSource
        {
            get { return dataSource; }
        }

        protected internal BookmarkInformation Info
        {
            get { return info; }
            set
            {
                info = value;
                // Keeps name in step with the bookmark whenever Info is replaced.
                name = info.Name;
            }
        }
    }
}
