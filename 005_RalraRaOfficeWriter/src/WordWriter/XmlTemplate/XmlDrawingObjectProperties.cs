/*
 * Reads and rewrites a wp:docPr element, the properties of a drawing object. The constructor keeps
 * the template's id and whether the element is empty, and ProcessingRead captures its name, descr
 * and hidden attributes and moves past the start tag. The first write reuses the original id,
 * while every later write and every Rewrite takes a new id from the shared MaxDrawingId counter,
 * so repeated copies do not share an id. Only the start tag and attributes are emitted; it is
 * closed here only when the template element was empty.
 */
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class XmlDrawingObjectProperties : XmlBlock
    {
        private readonly bool isEmptyElement;
        private readonly string originalId;
        private string description, hidden;
        private bool firstWrite;

        #region Constructor

        public XmlDrawingObjectProperties(XmlPreProcessingReader reader, DocumentPartProperties documentPartProperties) :
            base(documentPartProperties)
        {
            firstWrite = true;
            originalId = reader["id"];
            isEmptyElement = reader.IsEmptyElement;
        }

        #endregion

        public override IComparableText ComparableText
        {
            // In text comparisons the element counts as an image control character.
            get { return new ComparableControlCharacter(ComparableControlCharacter.Type.Image); }
        }

        #region ProcessingXmlBlock Overrides

        protected override bool PreProcessElement(XmlPreProcessingReader reader)
        {
            return true;
        }

        protected override void ProcessingRead(XmlProcessingReader reader)
        {
            description = reader["descr"];
            hidden = reader["hidden"];
            name = reader["name"];
            reader.Read();
        }

        public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            if (firstWrite)
            {
                Write(writer, originalId);
                firstWrite = false;
            }
            else
            {
                // Each extra copy takes the next value from the part-wide counter.
                Write(writer, documentPartProperties.MaxDrawingId.Increment().ToString());
            }
        }

        private void Write(XmlWriter writer, string id)
        {
            writer.WriteStartElement("wp:docPr");
            writer.WriteAttributeString("id", id);
            // An attribute absent from the template is left out rather than written empty.
            if (name != null)
                writer.WriteAttributeString("name", name);
            if (description != null)
                writer.WriteAttributeString("descr", description);
            if (hidden != null)
                writer.WriteAttributeString("hidden", hidden);
            // A non-empty element stays open, so its child content copied later lands inside it.
            if (isEmptyElement)
                writer.WriteEndElement();
        }

        public override void Rewrite(XmlWriter writer)
        {
            Write(writer, documentPartProperties.MaxDrawingId.Increment().ToString());
        }

        #endregion


        public static bool IsStart(XmlPreProcessingReader reader)
        {
            // Matches only element nodes named exactly wp:docPr.
            if (reader.NodeType == XmlNodeType.Element && reader.Name == "wp:docPr")
                return true;
            return false;
        }
    }
}
