/*
 * Marks the start or end of a comment's range in a Word template and reports it to the part's
 * shared CommentReferences. The constructor parses and checks w:id, registers the marker as seen
 * in the template, then skips the element. Processing copies the whole element. The first write
 * emits that copy and records the marker as written, which is what CommentReference later checks
 * before writing its own reference.
 */
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class CommentRangeElement : XmlBlock
    {
        private readonly int id;
        private readonly bool isStart;
        private XmlWholeElement element;
        private bool hasBeenWritten;

        #region Constructor

        public CommentRangeElement(XmlPreProcessingReader reader, bool isStart, DocumentPartProperties documentPartProperties)
            : base(documentPartProperties)
        {
            this.isStart = isStart;
            hasBeenWritten = false;
            // A missing w:id, text that is not an integer, or a number outside the int range each
            // end in DocxException.
            string idString = reader["w:id"];
            if (idString == null)
                throw new DocxException("Comment does not have an id");
            try
            {
                id = int.Parse(idString);
            }
            catch (System.OverflowException)
            {
                throw new DocxException("Comment has an invalid id");
            }
            catch (System.FormatException)
            {
                throw new DocxException("Comment has an invalid id");
            }
            // Registration happens during preprocessing, so HadRangeOriginally already knows this
            // id before any CommentReference is processed.
            documentPartProperties.CommentReferences.AddPreProcessingRangeElement(id, isStart);
            reader.SkipToEndTag();
        }

        #endregion

        #region ProcessingXmlBlock Overrides

        protected override bool PreProcessElement(XmlPreProcessingReader reader)
        {
            throw new System.NotSupportedException();
        }

        protected override void ProcessingRead(XmlProcessingReader reader)
        {
            element = reader.CopyElement();
        }

        public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            // Later calls write nothing, so one template marker is emitted and counted once even
            // if this block's write is reached again.
            if (!hasBeenWritten)
            {
                element.WriteTo(writer);
                documentPartProperties.CommentReferences.AddProcessingRangeElement(id, isStart);
                hasBeenWritten = true;
            }
        }

        public override void Rewrite(XmlWriter writer)
        {
            throw new System.NotSupportedException();
        }

        #endregion

    }
}
