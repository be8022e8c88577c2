namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Reads the data of a document (stream) of a compound file.
    /// </summary>
    internal class DocumentInputStream : UnsyncByteArrayInputStream
    {
        public DocumentInputStream(DocumentEntry document) : base(((DocumentNode)document).getData())
        {
        }
    }
}
