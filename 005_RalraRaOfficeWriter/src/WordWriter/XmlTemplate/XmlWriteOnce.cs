/*
 * Copies one whole element when read and writes it at most once. write starts true; the first
 * ProcessingWrite emits the copy and clears the flag, so later writes emit nothing. Subclasses
 * such as CommentReference set write themselves to hold back or release that output. Preprocessing
 * and Rewrite are not supported.
 */
using System.Xml;

namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal class XmlWriteOnce: XmlBlock
    {
        protected XmlWholeElement element;
        protected bool write;

        #region Constructor
        public XmlWriteOnce(DocumentPartProperties documentPartProperties)
            : base(documentPartProperties)
        {
            write = true;
        }
        #endregion

        #region XmlBlock Overrides

        protected override bool PreProcessElement(XmlPreProcessingReader reader)
        {
            throw new System.NotSupportedException();
        }

        protected override void ProcessingRead(XmlProcessingReader reader)
        {
            // A second read replaces the stored copy.
            element = reader.CopyElement();
        }

        public override void ProcessingWrite(XmlWriter writer, IStoreBinaryDataForOpenXml binaryDataStorage)
        {
            if (write)
            {
                element.WriteTo(writer);
                // Cleared after writing, so the element is emitted at most once unless a subclass
                // sets the flag again.
                write = false;
            }
        }

        public override void Rewrite(XmlWriter writer)
        {
            throw new System.NotSupportedException();
        }

        #endregion

    }
}
