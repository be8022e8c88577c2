using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags
{
    /// <summary>
    /// A w:bookmarkEnd tag of the template.
    /// </summary>
    internal class XmlBookmarkEnd : XmlBookmarkTag
    {
        public XmlBookmarkEnd(XmlPreProcessingReader reader)
            : base(reader)
        {
        }

        /// <summary>
        /// An end tag met between rows (after its row has ended) belongs to the row before.
        /// </summary>
        public override void SetRowIndex(uint rowIndex, bool inRow, bool firstCell)
        {
            this.rowIndex = (!inRow && rowIndex > 0) ? rowIndex - 1 : rowIndex;
        }

        public override void WriteTo(XmlWriter writer)
        {
            writer.WriteStartElement("w:bookmarkEnd");
            writer.WriteAttributeString("w:id", id.ToString());
            writer.WriteEndElement();
        }

        public override string ToString()
        {
            return "BookmarkEnd:" + id;
        }
    }
}
