/*
 * Loads blocks grouped in 512-byte pages: each 4-byte table record holds a page number, and the
 * page at 512 times that number is parsed into blocks that are added to one flat list. The page
 * numbers are kept in order so that writing can put blocks back on the same pages, appending new
 * pages at the end of the data stream once those run out.
 */
using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	internal sealed class IndirectBlockList : BlockCollectionBase<IndirectBlock>
	{
		private int[] m_pageNumbers;
		private sbyte[] m_propertyData;

		public IndirectBlockList(PackageReader reader, sbyte[] mainData, sbyte[] table, sbyte[] propertyData, int offset, int length, bool normalize)
		{
			ChunkBuffer buffer = new ChunkBuffer(table, offset, length, 4);
			int count = buffer.GetCount();
			// One page number per table record, in table order; WriteIndexed reuses them by
			// position.
			m_pageNumbers = new int[count];
			for (int i = 0; i < count; i++)
			{
				ChunkRecord record = buffer.GetRecord(i);
				int page = ByteCodec.ToInt32(record.GetData());
				int pageOffset = 512 * page;
				m_pageNumbers[i] = page;
				SectionLayout layout = new SectionLayout(reader, mainData, propertyData, pageOffset);
				int blockCount = layout.GetCount();
				for (int j = 0; j < blockCount; j++)
				{
					m_items.Add(layout.GetBlock(j));
				}
			}
			// CreateBlock passes this array to each IndirectBlock it makes.
			m_propertyData = propertyData;
			if (normalize)
			{
				Normalize();
				return;
			}
			if (m_items.Count > 0)
			{
				IndirectBlock first = m_items[0];
				if (first.GetStart() == -1)
				{
					((IBlockOffset)first).SetStart(0);
				}
			}
		}

		public IList<IndirectBlock> GetBlocks()
		{
			return m_items;
		}

		public int WriteIndexed(PackageWriter writer, int start, BlockSink sink, bool compact)
		{
			OutputStream dataStream = writer.GetStream(Module.DecodeString("", 1));
			OutputStream tableStream = writer.GetTableStream();
			OutputStream sourceStream = writer.GetStream(Module.DecodeString("", 1));
			ChunkBuffer buffer = new ChunkBuffer(4);
			BlockEnumerator enumerator = new BlockEnumerator(sink, m_items, sourceStream, compact);
			int index = 0;
			// The index test comes first so that no block is pulled from the enumerator once the
			// saved pages are used up; that block is taken by the MoveNext below instead.
			while (index < m_pageNumbers.Length && enumerator.MoveNext())
			{
				dataStream.WriteAt(((IBlockData<IndirectBlock>)enumerator).GetData(), m_pageNumbers[index] * 512);
				sbyte[] pageKey = new sbyte[4];
				ByteCodec.WriteInt32(pageKey, m_pageNumbers[index]);
				buffer.Add(new ChunkRecord(((IBlockData<IndirectBlock>)enumerator).GetStart(), enumerator.GetEnd(), pageKey));
				index++;
			}
			if (enumerator.MoveNext())
			{
				// Pads to a page boundary before appending: at position 1300 the remainder is 276,
				// so 236 zero bytes bring it to 1536 and numbering starts at page 3.
				int remainder = dataStream.GetPosition() % 512;
				if (remainder != 0)
				{
					byte[] padding = new byte[512 - remainder];
					dataStream.Write(padding, 0, padding.Length);
				}
				int page = dataStream.GetPosition() / 512;
				do
				{
					byte[] blockData = ((IBlockData<IndirectBlock>)enumerator).GetData();
					dataStream.Write(blockData, 0, blockData.Length);
					sbyte[] pageKey = new sbyte[4];
					ByteCodec.WriteInt32(pageKey, page++);
					buffer.Add(new ChunkRecord(((IBlockData<IndirectBlock>)enumerator).GetStart(), enumerator.GetEnd(), pageKey));
				}
				while (enumerator.MoveNext());
			}
			byte[] table = StreamUtil.ToBytes(buffer.ToArray());
			tableStream.Write(table, 0, table.Length);
			// Returns the number of table records written, one per page.
			return buffer.GetCount();
		}

		protected override IndirectBlock CreateBlock(int start, int end, object info)
		{
			return new IndirectBlock(start, end, (IBlockInfo)info, m_propertyData);
		}

		protected override int InsertAfter(int index, int position, IndirectBlock block, IndirectBlock previous)
		{
			// Splits previous at position: if previous spans 10 to 50 and position is 20, previous
			// now ends at 21 and block spans 21 to 50, placed right after it.
			block.SetEnd(previous.GetEnd());
			previous.SetEnd(position + 1);
			((IBlockOffset)block).SetStart(position + 1);
			m_items.Insert(index + 1, block);
			return index + 1;
		}

		protected override bool IsOrdered()
		{
			return true;
		}
	}
}
