using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    /// <summary>
    /// Writes the WordprocessingML elements that the engine makes itself.
    /// </summary>
    internal static class XmlTags
    {
        /// <summary>
        /// Namespace declarations of a header or footer part (prefix, uri).
        /// </summary>
        private static readonly string[] headerFooterNamespaces =
        {
            "wpc", "http://schemas.microsoft.com/office/word/2010/wordprocessingCanvas",
            "mc", "http://schemas.openxmlformats.org/markup-compatibility/2006",
            "o", "urn:schemas-microsoft-com:office:office",
            "r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships",
            "m", "http://schemas.openxmlformats.org/officeDocument/2006/math",
            "v", "urn:schemas-microsoft-com:vml",
            "wp14", "http://schemas.microsoft.com/office/word/2010/wordprocessingDrawing",
            "wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing",
            "w10", "urn:schemas-microsoft-com:office:word",
            "w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main",
            "w14", "http://schemas.microsoft.com/office/word/2010/wordml",
            "wpg", "http://schemas.microsoft.com/office/word/2010/wordprocessingGroup",
            "wpi", "http://schemas.microsoft.com/office/word/2010/wordprocessingInk",
            "wne", "http://schemas.microsoft.com/office/word/2006/wordml",
            "wps", "http://schemas.microsoft.com/office/word/2010/wordprocessingShape",
        };

        /// <summary>
        /// A w:t element holding the text, spaces kept.
        /// </summary>
        public static void WriteText(XmlWriter writer, string text)
        {
            writer.WriteStartElement("w:t");
            writer.WriteAttributeString("xml:space", "preserve");
            writer.WriteString(text);
            writer.WriteEndElement();
        }

        /// <summary>
        /// A w:instrText element holding field code text, spaces kept.
        /// </summary>
        public static void WriteInstructions(XmlWriter writer, string text)
        {
            writer.WriteStartElement("w:instrText");
            writer.WriteAttributeString("xml:space", "preserve");
            writer.WriteString(text);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Opens the root element of a header (w:hdr) or footer (w:ftr) part with its namespace
        /// declarations, and leaves it open.
        /// </summary>
        public static void WriteHeaderFooter(XmlWriter writer, bool isHeader)
        {
            writer.WriteStartElement(isHeader ? "w:hdr" : "w:ftr");
            for (int i = 0; i < headerFooterNamespaces.Length; i += 2)
            {
                writer.WriteAttributeString("xmlns:" + headerFooterNamespaces[i], headerFooterNamespaces[i + 1]);
            }
            writer.WriteAttributeString("mc:Ignorable", "w14 wp14");
        }
    }
}
