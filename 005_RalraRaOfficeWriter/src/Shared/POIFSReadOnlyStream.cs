using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A document of a POIFS file system as a ReadOnlyStream.
    /// </summary>
    internal sealed class POIFSReadOnlyStream : ReadOnlyStream
    {
        private readonly DocumentEntry mDocument;

        public POIFSReadOnlyStream(Node aParent, DocumentEntry aDocument) : base(aParent, aDocument.Name)
        {
            mDocument = aDocument;
        }

        public override Stream Stream
        {
            get { return new DocumentInputStream(mDocument); }
        }
    }
}
