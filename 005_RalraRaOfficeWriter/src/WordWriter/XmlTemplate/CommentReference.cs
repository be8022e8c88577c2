/*
 * Writes a comment's reference element at most once, deciding when from the range markers that
 * share its id. A reference whose id had no range markers in the template writes on its first
 * write, as a plain XmlWriteOnce does. One whose range existed starts blocked and is released only
 * after both its start and end markers have been written.
 */
using System.Collections.Generic;
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class CommentReference : XmlWriteOnce
    {
        private readonly int id;
        #region Constructor

        public CommentReference(XmlPreProcessingReader reader, DocumentPartProperties documentPartProperties)
            : base(documentPartProperties)
        {
            // Parsing matches CommentRangeElement: a missing, non-numeric or out-of-range id
            // raises DocxException.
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
        }

        #endregion

        #region XmlWriteOnce Overrides

        protected override void ProcessingRead(XmlProcessingReader reader)
        {
            // Set before the base copies the element, so this read fixes the initial state.
            write = !documentPartProperties.CommentReferences.HadRangeOriginally(id);
            base.ProcessingRead(reader);
        }

        public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            if (!write && documentPartProperties.CommentReferences.WroteRange(id))
            {
                write = true;
                // Dropping the id keeps CommentReferences.ProcessingWrite from emitting a second
                // w:commentReference for the same comment.
                documentPartProperties.CommentReferences.Remove(id);
            }
            base.ProcessingWrite(writer, binaryDataStorage);
        }

        #endregion

    }
}
