/*
 * Holds one run of literal instruction text in two parallel forms, escaped and unescaped, which
 * Append grows together. Rewrite and WriteOutput emit the escaped form after applying the field's
 * case rule, while Write and ToString use the unescaped form.
 */
using System.Text;
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class InstructionString : InstructionPiece
    {
        protected StringBuilder escapedText;
        protected StringBuilder unescapedText;

        public InstructionString(string escapedText, string unescapedText)
        {
            this.escapedText = new StringBuilder(escapedText);
            this.unescapedText = new StringBuilder(unescapedText);
        }

        public void Append(string bitOfEscapedText, string bitOfUnescapedText)
        {
            escapedText.Append(bitOfEscapedText);
            unescapedText.Append(bitOfUnescapedText);
        }

        /// <summary>
        /// An empty piece writes nothing and leaves caseType untouched, so a pending FirstCap
        /// carries over to the next piece.
        /// </summary>
        public override void Rewrite(System.Xml.XmlWriter writer, ref FieldCaseType caseType)
        {
            if (escapedText.Length > 0)
            {
                XmlTags.WriteText(writer, XmlFieldInstructions.UpdateCase(escapedText.ToString(), ref caseType));
            }
        }

        /// <summary>
        /// binaryDataStorage is not used; plain text needs no stored data.
        /// </summary>
        public override void WriteOutput(System.Xml.XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage, ref FieldCaseType caseType)
        {
            Rewrite(writer, ref caseType);
        }

        public override void Write(System.Xml.XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            XmlTags.WriteInstructions(writer, unescapedText.ToString());
        }

        public override string ToString()
        {
            return @"<w:instrText>" + unescapedText + @"</w:instrText>";
        }

        /// <summary>
        /// Wraps any text the same way as the instance ToString, without building a piece.
        /// </summary>
        public static string ToString(string text)
        {
            return @"<w:instrText>" + text + @"</w:instrText>";
        }
    }
}
