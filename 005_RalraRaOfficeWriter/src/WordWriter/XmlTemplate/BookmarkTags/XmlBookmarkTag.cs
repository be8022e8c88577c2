using System.Xml;
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.TableHandling;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags
{
    /// <summary>
    /// A w:bookmarkStart or w:bookmarkEnd tag of the template: its id, where it is, and (in a
    /// table) which row it belongs to.
    /// </summary>
    internal abstract class XmlBookmarkTag : XmlWritable
    {
        public readonly ushort id;
        protected uint rowIndex;

        protected XmlBookmarkTag(XmlPreProcessingReader reader)
        {
            if (!BookmarkInformation.GetAttribute(reader, "w:id", "id", out id))
            {
                throw new DocxException("Bookmark does not have an id");
            }
            Path = reader.Path.Clone();
        }

        public PathToElement Path { get; set; }

        public uint RowIndex
        {
            get { return rowIndex; }
        }

        public BookmarkTagTableInformation TableInfo { get; set; }

        public virtual void SetRowIndex(uint rowIndex, bool inRow, bool firstCell)
        {
            this.rowIndex = rowIndex;
        }

        public abstract void WriteTo(XmlWriter writer);
    }
}
