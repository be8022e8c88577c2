/*
 * Gathers bookmark start and end tags into two lists in the order they are added. GetStartTag
 * pairs them across clumps: it walks this clump's start tags from the last to the first and asks
 * the other clump to pop its first end tag with the same id. A successful pair removes the tag
 * from both clumps. The paragraph-related members return fixed answers.
 */
using System.Collections.Generic;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
    /// <summary>
    /// The bookmark tags that cross the start or the end of a table, gathered from the rows.
    /// The tags themselves stay where they are in the table.
    /// </summary>
    internal class TableTagClump : ITagClump
    {
        private readonly List<XmlBookmarkStart> startTags = new List<XmlBookmarkStart>();
        private readonly List<XmlBookmarkEnd> endTags = new List<XmlBookmarkEnd>();
        private readonly PathToElement startPath;

        public TableTagClump(PathToElement path)
        {
            startPath = path;
        }

        public void Add(XmlBookmarkStart tag)
        {
            startTags.Add(tag);
        }

        public void Add(XmlBookmarkEnd tag)
        {
            endTags.Add(tag);
        }

        public bool InParagraph { get { return false; } }
        public ParagraphElementProperty Paragraph { get { return null; } }
        /// <summary>
        /// Becomes true once every tag has been paired away or purged, so an emptied clump counts
        /// as ignorable.
        /// </summary>
        public bool Ignore { get { return startTags.Count == 0 && endTags.Count == 0; } }
        public bool PointsToActualTags { get { return false; } }
        public int StartCount { get { return startTags.Count; } }
        public int EndCount { get { return endTags.Count; } }
        public IEnumerable<XmlBookmarkStart> StartTags { get { return startTags; } }
        public IEnumerable<XmlBookmarkEnd> EndTags { get { return endTags; } }
        public PathToElement StartPath { get { return startPath; } }
        public bool InTable { get { return true; } }
        public bool EndTagsInParagraph { get { return false; } }

        public bool PopFirstEndTag(int id, out PathToElement endPath)
        {
            // Removes only the earliest end tag with the id, so duplicate ids need one call each.
            for (int i = 0; i < endTags.Count; i++)
            {
                if (endTags[i].id == id)
                {
                    endPath = endTags[i].Path;
                    endTags.RemoveAt(i);
                    return true;
                }
            }
            endPath = null;
            return false;
        }

        public XmlBookmarkStart GetStartTag(ITagClump endClump, out PathToElement endPath)
        {
            // Scanning backwards pairs the most recently added start tag first: with starts 1 then
            // 2, both ended in endClump, id 2 is returned first.
            for (int i = startTags.Count - 1; i >= 0; i--)
            {
                if (endClump.PopFirstEndTag(startTags[i].id, out endPath))
                {
                    XmlBookmarkStart start = startTags[i];
                    startTags.RemoveAt(i);
                    return start;
                }
            }
            endPath = null;
            return null;
        }

        /// <summary>
        /// Does nothing, since this clump is never inside a paragraph.
        /// </summary>
        public void MoveToParagraphStartTag()
        {
        }

        public void PurgeTags()
        {
            startTags.Clear();
            endTags.Clear();
        }

        /// <summary>
        /// Start tags are kept, so a later GetStartTag can still pair them with end tags of another
        /// clump.
        /// </summary>
        public void PurgeEndTags()
        {
            endTags.Clear();
        }
    }
}
