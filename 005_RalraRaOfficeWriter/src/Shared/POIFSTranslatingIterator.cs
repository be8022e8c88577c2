/*
 * Walks a directory's entries one step ahead, turning each storage into a node from storageNode
 * and each stream into a POIFSReadOnlyStream under the same parent.
 */
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Turns the entries of a POIFS directory into writable storage and read-only stream nodes.
    /// </summary>
    internal class POIFSTranslatingIterator : TranslatingIterator
    {
        protected readonly Node mStorage;
        private readonly IEnumerator<Entry> mEntries;
        private bool mHasNext;

        public POIFSTranslatingIterator(POIFSStorage aStorage, IEnumerator<Entry> aEntries) : this((Node)aStorage, aEntries)
        {
        }

        protected POIFSTranslatingIterator(Node aStorage, IEnumerator<Entry> aEntries)
        {
            mStorage = aStorage;
            mEntries = aEntries;
            // Advances once at construction, so hasNext can report whether an element is waiting
            // without moving the enumerator.
            mHasNext = mEntries.MoveNext();
        }

        public bool hasNext()
        {
            return mHasNext;
        }

        public Node next()
        {
            Entry entry = mEntries.Current;
            // Current is read before advancing, since MoveNext replaces it.
            mHasNext = mEntries.MoveNext();
            if (entry.DirectoryEntry)
                return storageNode((DirectoryEntry)entry);
            return new POIFSReadOnlyStream(mStorage, (DocumentEntry)entry);
        }

        /// <summary>
        /// Subclasses override this to choose which storage node type directory entries become.
        /// </summary>
        protected virtual Node storageNode(DirectoryEntry aEntry)
        {
            return new POIFSStorage(mStorage, aEntry);
        }
    }
}
