/*
 * Keeps the document properties model given at construction, for the hyphenation settings.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Hyphenation settings of a document.</summary>
    public class WordHyphenSettings
    {
        private readonly WordDocumentProperties mModel;
        internal WordHyphenSettings(WordDocumentProperties aModel)
        {
            mModel = aModel;
        }
    }
}
