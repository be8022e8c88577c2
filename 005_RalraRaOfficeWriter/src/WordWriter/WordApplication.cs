using System.IO;
using System.Web;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// Creates, opens and saves Word 97-2003 documents (.doc). Every create, open and save checks
    /// the installed licence key.
    /// </summary>
    public class WordApplication
    {
        private readonly WordApplicationModel mModel = new WordApplicationModel();

        /// <summary>Whether parts of the file the object model does not read are kept on save.</summary>
        public bool Preserve
        {
            get { return mModel.Preserve; }
            set { mModel.Preserve = value; }
        }

        /// <summary>Whether text is always saved as Unicode.</summary>
        public bool AlwaysUseUnicode
        {
            get { return mModel.AlwaysUseUnicode; }
            set { mModel.AlwaysUseUnicode = value; }
        }

        /// <summary>The content type used when a document is sent in an HttpResponse.</summary>
        public string DefaultContentType
        {
            get { return mModel.DefaultContentType; }
        }

        /// <summary>A new, blank document.</summary>
        public Document Create()
        {
            return mModel.create();
        }

        public Document Open(Stream aStream)
        {
            return mModel.open(aStream);
        }

        public Document Open(string aFileName)
        {
            return mModel.open(aFileName);
        }

        /// <summary>Opens the document a processed WordTemplate produces.</summary>
        public Document Open(WordTemplate aTemplate)
        {
            return mModel.open(aTemplate);
        }

        public void Save(Document aDocument, string aFileName)
        {
            mModel.save(aDocument, aFileName);
        }

        public void Save(Document aDocument, Stream aStream)
        {
            mModel.save(aDocument, aStream);
        }

        /// <summary>
        /// Sends the document in the response, as a download or (aOpenInBrowser) shown in the
        /// browser, with the given content type.
        /// </summary>
        public void Save(Document aDocument, HttpResponse aResponse, string aFileName, bool aOpenInBrowser, string aContentType)
        {
            mModel.save(aDocument, aResponse, aFileName, aOpenInBrowser, aContentType);
        }

        public void Save(Document aDocument, HttpResponse aResponse, string aFileName, bool aOpenInBrowser)
        {
            mModel.save(aDocument, aResponse, aFileName, aOpenInBrowser, mModel.DefaultContentType);
        }
    }
}
