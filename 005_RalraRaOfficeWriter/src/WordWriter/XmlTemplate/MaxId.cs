/*
 * Tracks the largest number found among existing ids so that new, unused ids can be handed out.
 * The factories scan either zip entry names for numbered image or altChunk parts, or a
 * relationships document for rId ids. Update keeps the maximum, and Increment moves to the next
 * value before ToString renders it. For example, entries image1.png and image3.jpeg give 3, and
 * Increment().ToString() then gives "4".
 */
using System.Collections;
using System.Text.RegularExpressions;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class MaxId
    {
        protected static readonly Regex idRegex = new Regex("rId(\\d+)");
        private static readonly Regex imageFileRegex = new Regex("word/media/image(\\d+)\\..*", RegexOptions.IgnoreCase);
        private static readonly Regex externDocRegex = new Regex("word/altChunk(\\d+)\\.rtf", RegexOptions.IgnoreCase);

        /// <summary>
        /// It is zero when nothing matched, so the first Increment yields 1.
        /// </summary>
        protected uint maxId;

        protected MaxId()
        {
            maxId = 0;
        }

        private MaxId(IEnumerable zipEntries, Regex target)
        {
            foreach (ZipEntry entry in zipEntries)
            {
                // The patterns are not anchored, so a match anywhere in the name counts, and only
                // the first captured number is used.
                Match match = target.Match(entry.Name);
                if (match.Success)
                {
                    Update(match.Groups[1].Value);
                }
            }
        }

        private MaxId(XmlDocument relationships)
        {
            foreach (XmlNode relationship in relationships.GetElementsByTagName("Relationship"))
            {
                // A Relationship without an Id attribute throws here, because the indexer returns
                // null for a missing attribute.
                string relationshipId = relationship.Attributes["Id"].Value;
                Match match = idRegex.Match(relationshipId);
                if (match.Success)
                {
                    Update(match.Groups[1].Value);
                }
            }
        }

        public static MaxId DefaultMaxId()
        {
            return new MaxId();
        }

        public static MaxId ImageMaxId(IEnumerable zipEntries)
        {
            return new MaxId(zipEntries, imageFileRegex);
        }

        public static MaxId ExternDocMaxId(IEnumerable zipEntries)
        {
            return new MaxId(zipEntries, externDocRegex);
        }

        public static MaxId RelationshipMaxId(XmlDocument relationships)
        {
            return new MaxId(relationships);
        }

        protected void Update(string newIdText)
        {
            uint newId;
            // Digits that overflow a uint fail TryParse and are skipped, leaving the maximum
            // unchanged.
            if (uint.TryParse(newIdText, out newId))
            {
                // MaxId should always be the greatest
                maxId = System.Math.Max(newId, maxId);
            }
        }

        /// <summary>
        /// Returns this same instance so a caller can chain ToString to read the new id.
        /// </summary>
        public MaxId Increment()
        {
            maxId++;
            return this;
        }

        public override string ToString()
        {
            return maxId.ToString();
        }
    }
}
