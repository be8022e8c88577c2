/*
 * Keeps bytes in a fixed-size array, where the live region runs from Start up to End, so Length is
 * End minus Start. Write and Read clamp their counts to the room that is left. Insert and Remove
 * shift bytes in place, and SplitIntoTwo moves the tail into a new chunk with the same block size.
 * Positions passed to these methods are array indexes, not offsets from Start.
 */
namespace RalraRa.OfficeWriter.Shared
{
    class Chunk
    {
        private readonly byte[] data;
        private int start;
        private int end;

        public Chunk(int blockSize, int emptySpaceToAllocate)
        {
            data = new byte[blockSize];
            // A new array is all zeros, so setting End to emptySpaceToAllocate makes that many
            // leading zero bytes count as content.
            end = emptySpaceToAllocate;
        }

        public int Length
        {
            get { return end - start; }
        }

        public int Start
        {
            get { return start; }
            set { start = value; }
        }

        public int End
        {
            get { return end; }
            set { end = value;}
        }

        public int BlockSize
        {
            get { return data.Length; }
        }

        public int Write<T>(int positionInChunk, T[] buffer, int offset, int count, bool stretch)
        {
            // With stretch the limit is the array size, otherwise it is End. Example: in a
            // 512-byte block with End 100, writing 50 bytes at position 80 copies 20 without
            // stretch and all 50 with it.
            int writeMax = (stretch ? data.Length : End) - positionInChunk;
            if (writeMax < count)
            {
                count = writeMax;
            }

            try
            {
                System.Buffer.BlockCopy(buffer, offset, data, positionInChunk, count);
            }
            catch (System.Exception)
            {
                throw;
            }

            // Only a stretching write can move End, and it only moves End forward, to the end of
            // the bytes just written.
            if (stretch)
            {
                int afterWrite = count + positionInChunk;
                if (afterWrite > End)
                {
                    end = afterWrite;
                }
            }

            return count;
        }

        public int Read<T>(int positionInChunk, T[] buffer, int offset, int count)
        {
            // Reads stop at End, and the returned count tells the caller how many bytes were
            // actually copied.
            if (End - positionInChunk < count)
            {
                count = End - positionInChunk;
            }
            System.Buffer.BlockCopy(data, positionInChunk, buffer, offset, count);
            return count;
        }

        /// <summary>
        /// Rebuilds the array from a full copy, so the live bytes move down to index 0 with
        /// dataToInsert placed at currentChunkPosition. Example: with Start 10 and End 50,
        /// inserting 5 bytes at 30 gives 20 old bytes, the 5 new ones, then the last 20, with Start
        /// 0 and End 45.
        /// </summary>
        public void Insert<T>(T[] dataToInsert, int currentChunkPosition)
        {
            byte[] old = new byte[BlockSize];

            System.Buffer.BlockCopy(data, 0, old, 0, BlockSize);

            System.Buffer.BlockCopy(old, start, data, 0,
                             currentChunkPosition - start);

            System.Buffer.BlockCopy(dataToInsert, 0, data,
                             currentChunkPosition - start, dataToInsert.Length);

            System.Buffer.BlockCopy(old, currentChunkPosition, data,
                             currentChunkPosition - start + dataToInsert.Length,
                             end - currentChunkPosition);

            end = end - start + dataToInsert.Length;
            start = 0;
        }

        /// <summary>
        /// The bytes from chunkPosition to End go to index 0 of the new chunk through a stretching
        /// write, so its End equals their count, and this chunk is then cut at chunkPosition.
        /// </summary>
        public void SplitIntoTwo(out Chunk secondHalf, int chunkPosition)
        {
            secondHalf = new Chunk(BlockSize, 0);

            secondHalf.Write(0, data, chunkPosition, end - chunkPosition, true);
            end = chunkPosition;
        }

        /// <summary>
        /// Shifts the bytes after the removed span down over it and shrinks End by toRemove. Start
        /// is left unchanged.
        /// </summary>
        public void Remove(int chunkPosition, int toRemove)
        {
            int changePosition = chunkPosition + toRemove;
            int numberLeft = end - changePosition;

            System.Buffer.BlockCopy(data, changePosition, data,
                             chunkPosition, numberLeft);
            end -= toRemove;
        }
    }
}
