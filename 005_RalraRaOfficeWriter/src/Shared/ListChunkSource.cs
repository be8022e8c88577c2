/*
 * Yields the stored chunks one at a time, deferred until enumeration, in the collection's order
 * and as the same array instances.
 */
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    internal sealed partial class ListChunkSource<T0, T1, T2> : ChunkSourceBase<T0, T1, T2> where T0 : class, DataSource where T1 : IPayload where T2 : ChunkFactory<T0, T1>
    {
        private IEnumerable<DataItem[]> EnumerateChunks()
        {
            foreach (DataItem[] chunk in chunks)
            {
                yield return chunk;
            }
        }
    }
}
