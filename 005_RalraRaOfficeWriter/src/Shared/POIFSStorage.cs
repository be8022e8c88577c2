/*
 * Writable view of one directory in a POIFS file system. It opens existing children the same way
 * as the read-only view, and it also creates subdirectories and documents and reads and sets the
 * directory's class id. Every method first checks that a directory entry is held and raises
 * IOException with the shared internal-error text otherwise.
 */
using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
    sealed class POIFSStorage: Storage
    {
        private DirectoryEntry mDirectoryEntry;

        public POIFSStorage(Node aParent, DirectoryEntry aDirectoryEntry):base(aParent, aDirectoryEntry.Name)
        {
            mDirectoryEntry = aDirectoryEntry;
        }

        /// <summary>
        /// Makes a storage with no parent node; createStorage and openStorage use it, so the
        /// storages they return are not linked back to this one.
        /// </summary>
        public POIFSStorage(DirectoryEntry aDirectoryEntry) : base(aDirectoryEntry.Name)
        {
            mDirectoryEntry = aDirectoryEntry;
        }

        /// <summary>
        /// Adds a subdirectory under the given name and returns a writable, parentless wrapper for
        /// it.
        /// </summary>
        public override Storage createStorage(string aStorageName)
        {
            if (mDirectoryEntry == null)
                throw new IOException(msgInvalidStorage());
            DirectoryEntry newDir = mDirectoryEntry.createDirectory(aStorageName);
            return new POIFSStorage(newDir);
        }

        public override TranslatingIterator enumNodes()
        {
            if (mDirectoryEntry == null)
                throw new IOException(msgInvalidStorage());
            System.Collections.Generic.IEnumerator<Entry> entries = mDirectoryEntry.Entries;
            return new POIFSTranslatingIterator(this, entries);
        }

        public override ReadOnlyStream openStream(string aStreamName)
        {
            if (mDirectoryEntry == null)
                throw new IOException(msgInvalidStorage());
            Entry docEntry = mDirectoryEntry.getEntry(aStreamName);
            if (!docEntry.DocumentEntry)
                throw new IOException(aStreamName + " is not a stream");
            return new POIFSReadOnlyStream(this, (DocumentEntry) docEntry);
        }

        public override bool HasStream(string streamName)
        {
            if (mDirectoryEntry == null)
                throw new IOException(msgInvalidStorage());
            return mDirectoryEntry.HasEntry(streamName);
        }

        /// <summary>
        /// The object returned is a writable POIFSStorage even though it is typed as
        /// ReadOnlyStorage, unlike the read-only view, which returns POIFSReadOnlyStorage.
        /// </summary>
        public override ReadOnlyStorage openStorage(string aStorageName)
        {
            if (mDirectoryEntry == null)
                throw new IOException(msgInvalidStorage());
            Entry dirEntry = mDirectoryEntry.getEntry(aStorageName);
            if (!(dirEntry.DirectoryEntry))
                throw new IOException(aStorageName + " is not a storage");
            return new POIFSStorage((DirectoryEntry)dirEntry);
        }

        /// <summary>
        /// Registers a document whose size is taken from the listener's StreamSize, with the
        /// listener passed on as the document's writer; any other WriteEventListener type is
        /// rejected with IOException before anything is created.
        /// </summary>
        public override void createStream(string aStreamName, WriteEventListener aEventListener)
        {
            if (mDirectoryEntry == null)
                throw new IOException(msgInvalidStorage());
            if (!(aEventListener is POIFSWriterListener))
                throw new IOException("Internal error: Write Event must be an instance of POIFSWriterListener!");
            POIFSWriterListener l = (POIFSWriterListener) aEventListener;
            DocumentEntry entr = mDirectoryEntry.createDocument(aStreamName, aEventListener.StreamSize, l);
            // A null entry from createDocument is turned into an IOException naming the stream.
            if (entr == null)
                throw new IOException("InternalError: Can't create stream: " + aStreamName);
        }

        /// <summary>
        /// Creates a document whose bytes come from aSourceStream rather than from a listener.
        /// </summary>
        public override void createStream(string aStreamName, System.IO.Stream aSourceStream)
        {
            if (mDirectoryEntry == null)
                throw new IOException(msgInvalidStorage());
            DocumentEntry entr = mDirectoryEntry.createDocument(aStreamName, aSourceStream);
            if (entr == null)
                throw new IOException("InternalError: Can't create stream: " + aStreamName);
        }

        public override ClassID getStorageClsid()
        {
            if (mDirectoryEntry == null)
                throw new IOException(msgInvalidStorage());
            return mDirectoryEntry.StorageClsid;
        }

        /// <summary>
        /// Changes the class id stored on this directory; POIFSCompoundFile.close later writes the
        /// whole file system, including this value.
        /// </summary>
        public override void setStorageClsid(ClassID clsid)
        {
            if (mDirectoryEntry == null)
                throw new IOException(msgInvalidStorage());
            mDirectoryEntry.StorageClsid = clsid;
        }

        private static string msgInvalidStorage()
        {
            return "Internal error: Invalid storage";
        }
    }
}
