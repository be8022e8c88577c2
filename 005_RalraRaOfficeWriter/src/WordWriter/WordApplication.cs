namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// Opens and saves Word 97-2003 documents (.doc). Every open and save checks the installed
    /// licence key.
    /// </summary>
    public class WordApplication
    {
        private readonly WordApplicationModel mModel = new WordApplicationModel();

        public Document Open(string aFileName)
        {
            return mModel.open(aFileName);
        }

        public void Save(Document aDocument, string aFileName)
        {
            mModel.save(aDocument, aFileName);
        }
    }
}
