using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Turns the entries of a POIFS directory into read-only storage and stream nodes.
    /// </summary>
    internal sealed class POIFSReadOnlyTranslatingIterator : TranslatingIterator
    {
        private readonly POIFSReadOnlyStorage mStorage;
        private readonly IEnumerator<Entry> mEntries;
        private bool mHasNext;

        public POIFSReadOnlyTranslatingIterator(POIFSReadOnlyStorage aStorage, IEnumerator<Entry> aEntries)
        {
            mStorage = aStorage;
            mEntries = aEntries;
            mHasNext = mEntries.MoveNext();
        }

        public bool hasNext()
        {
            return mHasNext;
        }

        public Node next()
        {
            Entry entry = mEntries.Current;
            mHasNext = mEntries.MoveNext();
            if (entry.DirectoryEntry)
                return new POIFSReadOnlyStorage(mStorage, (DirectoryEntry)entry);
            return new POIFSReadOnlyStream(mStorage, (DocumentEntry)entry);
        }
    }
}
