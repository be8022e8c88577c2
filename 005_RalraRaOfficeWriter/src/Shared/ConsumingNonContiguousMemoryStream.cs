/*
 * A forward-only in-memory stream that keeps written bytes in a queue of fixed-size blocks. Write
 * fills the last block and enqueues a fresh one whenever it fills. Read copies from the front
 * block and dequeues each block once it has been read to its end, so consumed data no longer stays
 * referenced by the stream. Length is worked out from the block count, the fill of the last block
 * and the read offset in the front block, while Position only counts bytes returned by Read.
 * Seeking and setting the length or Position throw, and after Close both Read and Write throw.
 */
using System.IO;
using System;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    internal class ConsumingNonContiguousMemoryStream : Stream
    {
        /// <summary>
        /// Each block holds 4,194,304 bytes (4 MiB).
        /// </summary>
        private const Int32 blockSize = 4194304;

        /// <summary>
        /// The front block is the one being read and the tail is always the same array as `last`;
        /// the constructor seeds one block and Write keeps the tail partly filled, so the queue is
        /// never empty.
        /// </summary>
        private readonly Queue<Byte[]> data;
        /// <summary>
        /// Offset of the next unread byte in the front block.
        /// </summary>
        private Int32 currentBlockPosition;
        /// <summary>
        /// Bytes filled in the last block; Write leaves it below blockSize every time it returns.
        /// </summary>
        private Int32 lastBlockSize;
        private Byte[] last;
        /// <summary>
        /// Advanced only by Read, so writes never move Position.
        /// </summary>
        private Int32 position;
        private Boolean isClosed;

        public ConsumingNonContiguousMemoryStream()
        {
            data = new Queue<Byte[]>();
            Byte[] initial = new Byte[blockSize];
            data.Enqueue(initial);
            last = initial;
        }

        /// <summary>
        /// Nothing to flush because all data is already held in the queued arrays.
        /// </summary>
        public override void Flush()
        {
        }

        public override Int64 Seek(Int64 offset, SeekOrigin origin)
        {
            throw new NotSupportedException("A ConsumingNonContiguousMemoryStream can only be written to the end and read from the beginning");
        }

        public override void SetLength(Int64 value)
        {
            throw new NotSupportedException("Cannot set the length of a ConsumingNonContiguousMemoryStream.");
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (isClosed)
            {
                throw new ClosedStreamException();
            }

            // Clamp the read to what has been written and not yet read, so a read
            // past the end returns fewer bytes. With nothing left it copies zero bytes and returns
            // 0.
            if (count > Length)
            {
                count = (Int32)Length;
            }

            Int32 result = 0;

            // The `>=` test also drains a request that ends exactly on a block boundary. Example:
            // with currentBlockPosition 4,194,000 and count 500, the loop copies 304 bytes and
            // dequeues that block, then the final copy takes 196 bytes from the next block.
            // Because count is clamped to Length and the last block is never full, this loop never
            // dequeues the last block.
            while (currentBlockPosition + count >= blockSize)
            {
                Buffer.BlockCopy(data.Peek(), currentBlockPosition, buffer, offset, blockSize - currentBlockPosition);
                offset += blockSize - currentBlockPosition;
                count -= blockSize - currentBlockPosition;
                result += blockSize - currentBlockPosition;
                currentBlockPosition = 0;
                data.Dequeue();
            }

            Buffer.BlockCopy(data.Peek(), currentBlockPosition, buffer, offset, count);
            result += count;
            currentBlockPosition += count;

            position += result;
            
            return result;
        }

        public override void Write(Byte[] buffer, Int32 offset, Int32 count)
        {
            if (isClosed)
            {
                throw new ClosedStreamException();
            }

            // Example: with lastBlockSize 4,194,000 and count 500, the loop copies 304 bytes to
            // fill `last`, enqueues a new block, and the final copy puts 196 bytes there, so
            // lastBlockSize becomes 196. A write that exactly fills a block also enqueues an empty
            // block, which keeps lastBlockSize below blockSize.
            while (lastBlockSize + count >= blockSize) {
                Buffer.BlockCopy(buffer, offset, last, lastBlockSize, blockSize - lastBlockSize);
                Byte[] newBlock = new Byte[blockSize];
                data.Enqueue(newBlock);
                last = newBlock;
                count -= (blockSize - lastBlockSize);
                offset += (blockSize - lastBlockSize);
                lastBlockSize = 0;
            }
            Buffer.BlockCopy(buffer, offset, last, lastBlockSize, count);
            lastBlockSize += count;
        }

        public override Boolean CanRead
        { 
            get
            {
                return !isClosed; 
            }        
        }

        public override Boolean CanSeek
        {
            get
            {
                return false; 
            }         
        }

        public override Boolean CanWrite
        {
            get
            {
                return !isClosed; 
            }
        }

        public override Int64 Length
        {
            get
            {
                // Example: with 3 queued blocks, lastBlockSize 100 and currentBlockPosition 50,
                // the length is 2 * 4,194,304 + 100 - 50 = 8,388,658. The cast to Int64 comes
                // before the multiply so that large queues don't overflow Int32.
                return (Int64)(data.Count - 1) * blockSize + lastBlockSize - currentBlockPosition;
            }
        }

        public override Int64 Position
        {
            get
            {
                return position;
            }
            set
            {
                throw new NotSupportedException("Position cannot be set for a ConsumingNonContiguousMemoryStream");	
            }
        }

        /// <summary>
        /// Only sets the flag, without calling base.Close; the queued blocks stay referenced by the
        /// stream.
        /// </summary>
        public override void Close()
        {
            isClosed = true;
        }
    }
}
