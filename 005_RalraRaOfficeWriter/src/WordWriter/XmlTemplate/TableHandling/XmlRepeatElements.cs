/*
 * A repeat block that surrounds its repeated content with the bookmark's start and end tags,
 * written through the BookmarkInformation it keeps.
 */
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;
using RalraRa.OfficeWriter.Shared;
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling
{
    class XmlRepeatElements : XmlRepeatBlock
    {
        public XmlRepeatElements(BookmarkInformation info, FastMergeLinkedList<PathToBlock> children, PathToElement endPath, DocumentPartProperties documentPartProperties)
            : base(info, endPath, children, documentPartProperties)
        {
            this.info = info;
        }

        protected override void ProcessingRead(XmlProcessingReader reader)
        {
            base.ProcessingRead(reader);
            // While the reader has not passed its goal, the tag of the last collected fragment is
            // copied as well.
            if ( !reader.AfterGoal )
            {
                reader.CopyTag( fragments[fragments.Count - 1] );
            }
        }

        public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            base.ProcessingWrite(writer, binaryDataStorage);
            // The end tag follows whatever the base class writes.
            info.WriteEndTag(writer);
        }

        /// <summary>
        /// With zero repetitions, the bookmark's columns are cleared before its start tag is
        /// written.
        /// </summary>
        protected override void WriteZeroRepetitions(XmlWriter writer)
        {
            info.ClearColumns();
            info.WriteStartTag(writer);
        }

        protected override void WriteBeforeFirstRepetition(XmlWriter writer)
        {
            info.WriteStartTag(writer);
        }

        private readonly BookmarkInformation info;
    }
}
