namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Change tracking settings of a document.</summary>
    public class WordChangeTracking
    {
        private readonly WordDocumentProperties mModel;
        internal WordChangeTracking(WordDocumentProperties aModel)
        {
            mModel = aModel;
        }
    }
}
