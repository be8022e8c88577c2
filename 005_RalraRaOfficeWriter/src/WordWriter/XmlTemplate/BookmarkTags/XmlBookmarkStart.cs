namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags
{
    /// <summary>
    /// Proxy <see cref="XmlBookmarkTag"/> classes to deal with bookmarks.
    /// </summary>
    /// <remarks>
    /// For performance, it's better to deal directly with the start/end elements of a bookmark unless you need absolute postioning -
    /// This allows the most optimization.
    /// </remarks>
    internal class XmlBookmarkStart : XmlBookmarkTag
    {
        private readonly BookmarkInformation info;

        public XmlBookmarkStart(XmlPreProcessingReader reader)
            : base(reader)
        {
            // The bookmark information is built from the id that the base constructor read.
            info = new BookmarkInformation(reader, id);
        }

        #region Properties: Bookmark Specific

        public ushort FirstColumn
        {
            get
            {
                return info.FirstColumn;
            }
        }
        public ushort LastColumn
        {
            get { return info.LastColumn; }
        }
        public bool HasColumns
        {
            get { return info.HasColumns; }
        }

        public BookmarkInformation Info
        {
            get { return info; }
        }
        #endregion

        public override void SetRowIndex(uint rowIndex, bool inRow, bool firstCell)
        {
            // The inRow and firstCell arguments are ignored. Only the row index is kept.
            this.rowIndex = rowIndex;
        }

        public override void WriteTo(System.Xml.XmlWriter writer)
        {
            info.WriteStartTag(writer);
        }

        public override string ToString()
        {
            return "BookmarkStart:" + info;
        }
    }
}
