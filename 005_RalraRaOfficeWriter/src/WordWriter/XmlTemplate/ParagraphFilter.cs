/*
 * Acts both as a consumable paragraph and as a reader filter. Until Consume is called it reports
 * Ignore, so XmlProcessingReader drops it from its queue. Once consumed and the reader reaches
 * Path, Start makes the reader strip paragraph and run wrappers and their property elements up to
 * EndPath.
 */
using RalraRa.OfficeWriter.WordWriter.XmlTemplate.BookmarkTags;
namespace RalraRa.OfficeWriter.WordWriter.XmlTemplate
{
    internal sealed class ParagraphFilter : XmlProcessingReader.IFilter, ParagraphElementProperty.IConsumableParagraph
    {
        public ParagraphFilter(PathToElement path)
        {
            Path = path;
        }

        #region IConsumableParagraph Members

        public bool Consumed
        {
            get;
            private set;
        }
        public ParagraphElementProperty.IParagraphConsumptionController Controller
        {
            get;
            private set;
        }

        public void Consume(ParagraphElementProperty.IParagraphConsumptionController controller)
        {
            Controller = controller;
            Consumed = true;
        }

        private PathToElement EndPath
        {
            get;set;
        }

        public void ParagraphEnded(XmlPreProcessingReader reader)
        {
            EndPath = reader.Path.Clone();
            // Unsubscribes itself, so only the first paragraph end after subscription is recorded
            // as EndPath.
            reader.ParagraphEnded -= new XmlPreProcessingReader.ReadingEventHandler(ParagraphEnded);
        }
#endregion

        public bool Ignore
        {
            get { return !Consumed; }
        }

        public PathToElement Path
        {
            get;private set;
        }

        public void Start(XmlProcessingReader reader)
        {
            reader.FilterToContent(EndPath);
        }
    }
}
