/*
 * Holds the document-properties model it is given and exposes nothing else.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>Compatibility settings of a document.</summary>
    public class CompatibilitySettings
    {
        private readonly WordDocumentProperties mModel;
        internal CompatibilitySettings(WordDocumentProperties aModel)
        {
            mModel = aModel;
        }
    }
}
