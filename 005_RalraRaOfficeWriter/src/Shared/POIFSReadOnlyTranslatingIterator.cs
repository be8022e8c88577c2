using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Turns the entries of a POIFS directory into read-only storage and stream nodes.
    /// </summary>
    internal sealed class POIFSReadOnlyTranslatingIterator : POIFSTranslatingIterator
    {
        public POIFSReadOnlyTranslatingIterator(POIFSReadOnlyStorage aStorage, IEnumerator<Entry> aEntries) : base((Node)aStorage, aEntries)
        {
        }

        protected override Node storageNode(DirectoryEntry aEntry)
        {
            return new POIFSReadOnlyStorage(mStorage, aEntry);
        }
    }
}
