/*
 * Holds one bookmark's id, name, optional column range and displacedByCustomXml value, read from
 * the attributes of the reader's current element or built from a name alone. It writes the
 * bookmark back out as w:bookmarkStart and w:bookmarkEnd elements. IsEnd recognises the matching
 * end element by id. CompareTo orders bookmarks that share a start position. Setting Grouping to
 * true suppresses both tags.
 */
using System;
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags
{
    internal class BookmarkInformation : IComparable<BookmarkInformation>
    {
        /// <summary>
        /// The id and name are required. colFirst and colLast must appear together or not at all,
        /// and any failure raises a DocxException.
        /// </summary>
        public BookmarkInformation(XmlPreProcessingReader reader)
        {
            ushort savedId;
            if (GetAttribute(reader, "w:id", "id", out savedId))
            {
                id = savedId;
            }
            else
            {
                throw new DocxException("Bookmark does not have an id");
            }
            name = reader["w:name"];
            if (name == null)
                throw new DocxException("Bookmark does not have a name");

            // hasColumns is assigned inside the condition, so it is true only when colFirst
            // parsed.
            if (hasColumns = GetAttribute(reader, "w:colFirst", "first column", out firstColumn))
            {
                if (!GetAttribute(reader, "w:colLast", "last column", out lastColumn))
                {
                    throw new DocxException("Bookmark has only one of colFirst and colLast; needs both");
                }
            }
            else
            {
                if (GetAttribute(reader, "w:colLast", "last column", out lastColumn))
                {
                    throw new DocxException("Bookmark has only one of colFirst and colLast; needs both");
                }
            }
            displacedByCustomXml = reader["w:displacedByCustomXml"];
        }

        /// <summary>
        /// The id comes from the caller, so any w:id on the element is not read. The name and
        /// column checks match the reader-only constructor.
        /// </summary>
        public BookmarkInformation(XmlPreProcessingReader reader, ushort id)
        {
            this.id = id;
            name = reader["w:name"];
            if (name == null)
                throw new DocxException("Bookmark does not have a name");

            if (hasColumns = GetAttribute(reader, "w:colFirst", "first column", out firstColumn))
            {
                if (!GetAttribute(reader, "w:colLast", "last column", out lastColumn))
                {
                    throw new DocxException("Bookmark has only one of colFirst and colLast; needs both");
                }
            }
            else
            {
                if (GetAttribute(reader, "w:colLast", "last column", out lastColumn))
                {
                    throw new DocxException("Bookmark has only one of colFirst and colLast; needs both");
                }
            }
            displacedByCustomXml = reader["w:displacedByCustomXml"];
        }

        /// <summary>
        /// This builds a bookmark with no columns and id 0, for a bookmark that has no XML element
        /// to read.
        /// </summary>
        public BookmarkInformation(string name)
        {
            this.displacedByCustomXml = null;

            this.firstColumn = 0;
            this.id = 0;
            this.lastColumn = 0;
            this.name = name;

            grouping = false;
            hasColumns = false;
        }

        public ushort FirstColumn
        {
            get { return firstColumn; }
        }
        public ushort LastColumn
        {
            get { return lastColumn; }
        }
        public bool HasColumns
        {
            get { return hasColumns; }
        }
        public String Name
        {
            get { return name; }
        }
        public ushort Id
        {
            get { return id; }
        }
        /// <summary>
        /// Bookmarks whose name starts with an underscore are flagged to be ignored.
        /// </summary>
        public bool Ignore
        {
            get { return Name[0] == '_'; }
        }
        /// <summary>
        /// This is write-only. While it is true, WriteStartTag and WriteEndTag emit nothing.
        /// </summary>
        public bool Grouping
        {
            set { grouping = value; }
        }

        /// <summary>
        /// A missing attribute returns false with value 0. A present value that is not a ushort,
        /// such as "-1" or "70000", throws a DocxException naming englishTag.
        /// </summary>
        public static bool GetAttribute(XmlPreProcessingReader reader, string tag, string englishTag, out ushort value)
        {
            string reference = reader[tag];
            if (reference == null)
            {
                value = 0;
                return false;
            }
            else
            {
                try
                {
                    value = ushort.Parse(reference);
                    return true;
                }
                catch (OverflowException )
                {
                    throw new DocxException("Bookmark has an invalid " + englishTag);
                }
                catch (FormatException)
                {
                    throw new DocxException("Bookmark has an invalid " + englishTag);
                }
            }
        }

        public void WriteStartTag(XmlWriter writer)
        {
            if (!grouping)
            {
                writer.WriteStartElement("w:bookmarkStart");

                writer.WriteAttributeString("w:id", id.ToString());
                writer.WriteAttributeString("w:name", name);
                // Column attributes are written only while hasColumns is set, so ClearColumns
                // drops them even though the stored column values remain.
                if (hasColumns)
                {
                    writer.WriteAttributeString("w:colFirst", firstColumn.ToString());
                    writer.WriteAttributeString("w:colLast", lastColumn.ToString());
                }
                if (displacedByCustomXml != null)
                {
                    writer.WriteAttributeString("w:displacedByCustomXml", displacedByCustomXml);
                }

                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// The end element carries only the id, because Word pairs start and end elements by id.
        /// </summary>
        public void WriteEndTag(XmlWriter writer)
        {
            if (!grouping)
            {
                writer.WriteStartElement("w:bookmarkEnd");

                writer.WriteAttributeString("w:id", id.ToString());

                writer.WriteEndElement();
            }
        }

        public void ClearColumns()
        {
            hasColumns = false;
        }
        /// <summary>
        /// This matches only an empty w:bookmarkEnd element. Its w:id is compared as a string with
        /// id.ToString(), so "07" does not match id 7.
        /// </summary>
        public bool IsEnd(XmlPreProcessingReader reader)
        {
            if (reader.IsEmptyElement && reader.Name == "w:bookmarkEnd")
            {
                string reference = reader["w:id"];
                if (reference == id.ToString())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Bookmarks with columns sort first, then the higher FirstColumn, then the lower
        /// LastColumn, then the higher Id. For example, columns 1–3 with id 5 precede columns 1–5
        /// with id 2, because 3 &lt; 5. Equal ids throw, so no two distinct bookmarks ever compare
        /// as equal.
        /// </summary>
        public int CompareTo(BookmarkInformation newInfo)
        {
            if (!HasColumns && newInfo.HasColumns)
            {
                return 1;
            }
            if (HasColumns && !newInfo.HasColumns)
            {
                return -1;
            }
            if (FirstColumn < newInfo.FirstColumn)
            {
                return 1;
            }
            if (FirstColumn > newInfo.FirstColumn)
            {
                return -1;
            }
            if (LastColumn < newInfo.LastColumn)
            {
                return -1;
            }
            if (LastColumn > newInfo.LastColumn)
            {
                return 1;
            }
            if (Id < newInfo.Id)
            {
                return 1;
            }
            if (Id > newInfo.Id)
            {
                return -1;
            }
            throw new DocxException("Two bookmark start tags have the same id.");
        }

        public override string ToString()
        {
            return "Bookmark[" + id + "]:" + name;
        }

        readonly ushort firstColumn;
        readonly ushort lastColumn;
        /// <summary>
        /// This is not readonly because ClearColumns can turn it off after construction.
        /// </summary>
        bool hasColumns;
        readonly string name;
        readonly ushort id;
        bool grouping;
        readonly string displacedByCustomXml;

    }

}
