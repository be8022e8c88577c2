/*
 * Reads blocks from a table of 12-byte records whose headers point at length-prefixed payloads in
 * a data array, and writes them back in the same layout. Each payload is a 16-bit length followed
 * by that many bytes, and the header offset is where that length begins. The table is written only
 * after every payload.
 */
using System;
using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	internal sealed class BlockList : BlockCollectionBase<Block>
	{
		public BlockList(sbyte[] data, sbyte[] table, int offset, int length, int limit, bool normalize)
		{
			ChunkBuffer buffer = new ChunkBuffer(table, offset, length, 12);
			int count = buffer.GetCount();
			for (int i = 0; i < count; i++)
			{
				ChunkRecord record = buffer.GetRecord(i);
				BlockHeader header = new BlockHeader(record.GetData(), 0);
				int position = header.GetOffset();
				if (position == -1)
				{
					// An offset of -1 marks a block with no payload; it still keeps the record's
					// range, with its end capped at limit.
					m_items.Add(new Block(header, record.GetStart(), Math.Min(record.GetEnd(), limit), new sbyte[0]));
					continue;
				}
				// The offset must leave room for the two-byte length: in a 200-byte array, 198 is
				// the largest offset accepted.
				if (position < 0 || data == null || position > data.Length - 2)
				{
					throw new FormatException("Block offset is outside the data stream.");
				}
				int size = ByteCodec.ReadInt16(data, position);
				// The payload must fit after the prefix: at offset 100 in 200 bytes, size may be
				// at most 98, and copying starts at 102.
				if (size < 0 || size > data.Length - position - 2)
				{
					throw new FormatException("Block size is outside the data stream.");
				}
				sbyte[] blockData = new sbyte[size];
				position += 2;
				Array.Copy(data, position, blockData, 0, blockData.Length);
				m_items.Add(new Block(header, record.GetStart(), Math.Min(record.GetEnd(), limit), blockData));
			}
			if (normalize)
			{
				Normalize();
			}
		}

		public IList<Block> GetBlocks()
		{
			return m_items;
		}

		public void WriteBlocks(PackageWriter writer, int start, int end)
		{
			OutputStream dataStream = writer.GetStream(Module.DecodeString("", 16));
			OutputStream tableStream = writer.GetTableStream();
			int position = dataStream.GetPosition();
			int count = m_items.Count;
			ChunkBuffer buffer = new ChunkBuffer(12);
			int index = 0;
			// All blocks but the last keep their own end; the last is cloned so its end can be
			// replaced by the end argument without changing the stored block.
			for (; index < count - 1; index++)
			{
				position = WriteBlock(dataStream, position, buffer, m_items[index]);
			}
			Block last = m_items[index];
			Block copy = null;
			try
			{
				copy = (Block)last.Clone();
			}
			catch (Exception ex)
			{
				StreamUtil.PrintStackTrace(ex, Console.Error);
			}
			copy.SetEnd(end);
			WriteBlock(dataStream, position, buffer, copy);
			sbyte[] table = buffer.ToArray();
			tableStream.Write(StreamUtil.ToBytes(table), 0, table.Length);
		}

		private static int WriteBlock(OutputStream stream, int position, ChunkBuffer buffer, Block block)
		{
			sbyte[] data = block.GetData();
			sbyte[] lengthBytes = new sbyte[2];
			ByteCodec.WriteInt16(lengthBytes, (short)data.Length);
			stream.Write(StreamUtil.ToBytes(lengthBytes), 0, lengthBytes.Length);
			stream.Write(StreamUtil.ToBytes(data), 0, data.Length);
			BlockHeader header = block.GetHeader();
			// The header gets the position from before this write, where the length prefix starts,
			// which is where the constructor reads it back from.
			header.SetOffset(position);
			ChunkRecord record = new ChunkRecord(block.GetStart(), block.GetEnd(), header.ToBytes());
			buffer.Add(record);
			position = stream.GetPosition();
			return position;
		}

		protected override Block CreateBlock(int start, int end, object payload)
		{
			return new Block(start, end, (Payload)payload);
		}

		protected override bool IsOrdered()
		{
			return true;
		}
	}
}
