/*
 * Lazily reads chunkCount DataItem chunks back from dataStream through a BufferedStream, yielding
 * each chunk as soon as it is read.
 */
using System.Collections.Generic;
using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
    internal sealed partial class BufferedChunkSource<T0, T1, T2> : ChunkSourceBase<T0, T1, T2> where T0 : class, DataSource where T1 : IPayload where T2 : ChunkFactory<T0, T1>
    {
        private IEnumerable<DataItem[]> ReadChunks()
        {
            // Because this is an iterator, the flush and stream wrapping run only when enumeration
            // begins, not when ReadChunks is called.
            writeBuffer.Flush();
            BufferedStream bufferedStream = new BufferedStream((Stream)dataStream);
            for (int i = 0; i < chunkCount; i++)
            {
                DataItem[] chunk = StreamBuffer.ReadChunk((Stream)bufferedStream);
                yield return chunk;
            }
            bufferedStream.Flush();
        }
    }
}
