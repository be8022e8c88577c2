/*
 * Read-only view of one directory in a POIFS file system: each call checks that a directory entry
 * is held, then looks up a child by name and wraps it either as a read-only stream or as a nested
 * read-only storage whose parent is this one.
 */
using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
    sealed class POIFSReadOnlyStorage: ReadOnlyStorage
    {
        private DirectoryEntry mDirectoryEntry;

        public POIFSReadOnlyStorage(Node aParent, DirectoryEntry aDirectoryEntry):base(aParent, aDirectoryEntry.Name)
        {
            mDirectoryEntry = aDirectoryEntry;
        }

        /// <summary>
        /// Opens a child document for reading; the name must refer to a document entry, and a
        /// directory under that name raises IOException.
        /// </summary>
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
        /// Child storages are built with this instance as parent, so the node chain follows the
        /// directory nesting.
        /// </summary>
        public override ReadOnlyStorage openStorage(string aStorageName)
        {
            if (mDirectoryEntry == null)
                throw new IOException(msgInvalidStorage());
            Entry dirEntry = mDirectoryEntry.getEntry(aStorageName);
            if (!(dirEntry.DirectoryEntry))
                throw new IOException(aStorageName + " is not a storage");
            return new POIFSReadOnlyStorage(this, (DirectoryEntry)dirEntry);
        }

        /// <summary>
        /// Enumeration is delegated to a translating iterator over the directory's entries, which
        /// is given this storage.
        /// </summary>
        public override TranslatingIterator enumNodes()
        {
            if (mDirectoryEntry == null)
                throw new IOException(msgInvalidStorage());
            System.Collections.Generic.IEnumerator<Entry> entries = mDirectoryEntry.Entries;
            return new POIFSReadOnlyTranslatingIterator(this, entries);
        }

        public override ClassID getStorageClsid()
        {
            if (mDirectoryEntry == null)
                throw new IOException(msgInvalidStorage());
            return mDirectoryEntry.StorageClsid;
        }

        private static string msgInvalidStorage() { return "Internal error: Invalid storage"; }
    }
}
