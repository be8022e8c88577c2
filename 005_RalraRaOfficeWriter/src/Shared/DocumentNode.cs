using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A document (stream) of a compound file. Its bytes are held in memory, or are written by a
    /// POIFSWriterListener when the file system is saved.
    /// </summary>
    internal class DocumentNode : DocumentEntry
    {
        private readonly DocumentProperty mProperty;
        private DirectoryNode mParent;
        private byte[] mData;
        private readonly POIFSWriterListener mWriter;

        internal DocumentNode(DocumentProperty property, DirectoryNode parent, byte[] data)
        {
            mProperty = property;
            mParent = parent;
            mData = data;
            mProperty.setSize(data.Length);
        }

        internal DocumentNode(DocumentProperty property, DirectoryNode parent, POIFSWriterListener writer)
        {
            mProperty = property;
            mParent = parent;
            mWriter = writer;
        }

        internal DocumentProperty DocProperty
        {
            get { return mProperty; }
        }

        public string Name
        {
            get { return mProperty.Name; }
        }

        public bool DirectoryEntry
        {
            get { return false; }
        }

        public bool DocumentEntry
        {
            get { return true; }
        }

        public DirectoryEntry Parent
        {
            get { return mParent; }
        }

        public int Size
        {
            get { return mProperty.Size; }
        }

        /// <summary>
        /// The document's bytes. A listener's document is produced by calling the listener with a
        /// stream limited to the declared size; bytes it leaves unwritten are zero.
        /// </summary>
        internal byte[] getData()
        {
            if (mData == null)
            {
                MemoryStream buffer = new MemoryStream(Size);
                DocumentOutputStream output = new DocumentOutputStream(buffer, Size);
                if (mWriter != null)
                    mWriter.processPOIFSWriterEvent(new POIFSWriterEvent(output, Name, Size));
                // The output stream refuses writes past Size, so this only pads with zeros.
                buffer.SetLength(Size);
                return buffer.ToArray();
            }
            return mData;
        }

        public bool delete()
        {
            return mParent != null && mParent.deleteEntry(this);
        }

        public bool renameTo(string newName)
        {
            return mParent != null && mParent.changeName(Name, newName);
        }
    }
}
