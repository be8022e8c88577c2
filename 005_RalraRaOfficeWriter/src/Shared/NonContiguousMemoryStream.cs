using System;
using System.Collections.Generic;
using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
	// This is a drop-in replacement for MemoryStream that does not keep all of its internal
	// memory in one contiguous block. Therefore, it can write really big memory streams that regular MemoryStreams
	// would choke on. Just like a regular MemoryStream other than the contiguous-memory part.
	// Does not support write-thru memory streams or extendable memory streams. Does not
	// check for null arguments.
	internal class NonContiguousMemoryStream : Stream
	{
		// This is set rather arbitrarily
		internal const int blockSize = 1024 * 1024 * 4;
		/// <summary>
		/// Always holds at least one block; every block is blockSize bytes long, even where only
		/// part of the last one is used.
		/// </summary>
		readonly IList<byte[]> data;
		int currentBlockIndex;
		/// <summary>
		/// Bytes used in the last block; Length is (data.Count - 1) * blockSize + lastBlockSize.
		/// </summary>
		int lastBlockSize;
		int positionInBlock;
		bool isClosed;

		public NonContiguousMemoryStream()
			: base()
		{
			data = new List<byte[]>();
			var firstBlock = new byte[blockSize];
			data.Add(firstBlock);
		}

		public override bool CanRead
		{
			get
			{
				if (isClosed)
					throw new ClosedStreamException();
				// Reports whether unread bytes remain, so this is false at end of stream even when
				// the stream is open.
				return Position < Length;
			}
		}

		public override bool CanSeek
		{
			get
			{
				if (isClosed)
					throw new ClosedStreamException();
				return true;
			}
		}

		public override bool CanWrite
		{
			get
			{
				if (isClosed)
					throw new ClosedStreamException();
				return true;
			}
		}

		public override long Length
		{
			get
			{
				if (isClosed)
					throw new ClosedStreamException();
				// Example: three blocks with lastBlockSize 10 give 2 * 4194304 + 10 = 8388618.
				return ((long)(data.Count - 1) * blockSize) + lastBlockSize;
			}
		}

		public override long Position
		{
			get
			{
				if (isClosed)
					throw new ClosedStreamException();
				// The block index is int, so it is widened to long before the product is
				// computed.
				return positionInBlock + (long)currentBlockIndex * blockSize;
			}
			set
			{
				if (isClosed)
					throw new ClosedStreamException();
				if (value > Length)
					throw new RalraRa.OfficeWriter.WordWriter.SAException("Cannot set position past end of stream");
				// Example: 4194305 becomes block 1, offset 1. A position equal to Length is
				// allowed.
				positionInBlock = (int)(value % blockSize);
				currentBlockIndex = (int)(value / blockSize);
			}
		}

		public override void Flush()
		{
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			if (isClosed)
				throw new ClosedStreamException();
			switch (origin)
			{
				case SeekOrigin.Begin:
					if (offset > Length || offset < 0)
						throw new ArgumentOutOfRangeException("offset", "Cannot seek past end of stream");
					Position = offset;
					break;
				case SeekOrigin.Current:
					if (offset + Position > Length || offset + Position < 0)
						throw new ArgumentOutOfRangeException("offset", "Cannot seek past end of stream");
					Position = Position + offset;
					break;
				case SeekOrigin.End:
					if (offset > 0)
						throw new ArgumentOutOfRangeException("offset", "Cannot seek past end of stream");
					// Only zero or negative offsets are accepted, so the result never passes
					// Length; a result below zero is not checked here.
					Position = Length + offset;
					break;
				default:
					throw new ArgumentException("Seeking needs a valid SeekOrigin", "origin");
			}
			return Position;
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException("SetLength is not supported");
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (isClosed)
				throw new ClosedStreamException();

			int returnValue = 0; // keep track of how many bytes were read, as this is returned

			// Primitive error check; are we trying to read past the end of this stream?
			if (count > Length - Position)
			{
				// Trims the count so reading never goes past Length; at end of stream this gives
				// 0.
				count = (int)(Length - Position);
			}

			// Uses >= so a read that ends exactly on a block boundary also advances to the next
			// block index.
			while (positionInBlock + count >= blockSize)
			{
				// Loop over all the blocks we cross when reading
				Buffer.BlockCopy(data[currentBlockIndex], positionInBlock, buffer, offset, blockSize - positionInBlock);
				offset += (blockSize - positionInBlock);
				count -= (blockSize - positionInBlock);
				returnValue += (blockSize - positionInBlock);
				positionInBlock = 0;
				++currentBlockIndex;
			}

			// Read what's left in the last block
			Buffer.BlockCopy(data[currentBlockIndex], positionInBlock, buffer, offset, count);
			positionInBlock += count;
			returnValue += count;
			return returnValue;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (isClosed)
				throw new ClosedStreamException();

			// Check if we need more blocks; allocate them if so
			if (count + Position > Length)
			{
				// Grows the block list and moves lastBlockSize to the new end before copying, so
				// the loop below always finds its target block.
				EnsureCapacity(count + Position);
			}

			while (positionInBlock + count >= blockSize)
			{
				// Loop over all the blocks we cross when writing
				Buffer.BlockCopy(buffer, offset, data[currentBlockIndex], positionInBlock, blockSize - positionInBlock);
				offset += (blockSize - positionInBlock);
				count -= (blockSize - positionInBlock);
				positionInBlock = 0;
				++currentBlockIndex;
			}

			// Write what's left to the last block
			Buffer.BlockCopy(buffer, offset, data[currentBlockIndex], positionInBlock, count);
			positionInBlock += count;
		}

		private void EnsureCapacity(long capacity)
		{
			// The + 1 keeps a block for the final position even when capacity is an exact multiple
			// of blockSize, which the boundary loop in Write relies on.
			var numberOfBlocksNeeded = (int)(capacity / blockSize) + 1;
			for (int i = data.Count; i < numberOfBlocksNeeded; ++i)
			{
				data.Add(new byte[blockSize]);
			}
			lastBlockSize = (int)(capacity % blockSize);
		}

		// Write the contents of this stream to the supplied stream
		public void WriteTo(Stream stream)
		{
			// Every block but the last is written whole; only lastBlockSize bytes of the last one
			// are written.
			for (int i = 0; i < data.Count - 1; ++i)
			{
				stream.Write(data[i], 0, blockSize);
			}
			stream.Write(data[data.Count - 1], 0, lastBlockSize);
		}

		public override void Close()
		{
			isClosed = true;
			base.Close();
		}
	}
}
