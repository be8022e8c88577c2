/*
 * Describes a group of bookmark start and end tags at one place in an XML template: where they sit
 * (paragraph, table, path), how many of each there are, how an end tag is paired with its start
 * tag, and how tags are dropped.
 */
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags
{
    interface ITagClump
    {
        bool InParagraph { get; }

        ParagraphElementProperty Paragraph { get; }

        bool Ignore { get; }

        bool PointsToActualTags { get; }

        int StartCount { get; }

        int EndCount { get; }

        IEnumerable<XmlBookmarkStart> StartTags { get; }

        IEnumerable<XmlBookmarkEnd> EndTags { get; }

        PathToElement StartPath { get; }

        bool InTable { get; }

        bool EndTagsInParagraph { get; }

        bool PopFirstEndTag(int id, out PathToElement endPath);

        XmlBookmarkStart GetStartTag(ITagClump endClump, out PathToElement endPath);

        void MoveToParagraphStartTag();

        void PurgeTags();

        void PurgeEndTags();
    }
}
