/*
 * Builds a flat list of blocks from a directory of 4-byte sector counts, one SectorChain per
 * count, and writes them back out. WriteStream lays the block data into the
 * "\005DocumentSummaryInformation\0" stream and the matching directory records into the table
 * stream. Blocks that have a stored sector count are written at that size. Any extra blocks are
 * written sector-aligned after them, numbered by consecutive sector indices.
 */
using System;
using System.Collections.Generic;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	sealed internal class SectorChainWriter : BlockCollectionBase<ChainBlock>
	{
		public SectorChainWriter(SectorTable fh, sbyte[] buf, sbyte[] buf2, int index, int num, bool check)
		{
			ChunkBuffer dir = new ChunkBuffer(buf2, index, num, 4);
			int count = dir.Count();
			sectorCounts = new int[count];
			int i = 0;
			while(i < count)
			{
				ChunkRecord entry = dir.GetRecord(i);
				// Each 4-byte directory record gives a sector count, and each sector is 512 bytes;
				// for example, 3 sectors means a 1536-byte block size.
				int sectors = ByteCodec.ToInt(entry.Pointer());
				int blocksize = 512 * sectors;
				sectorCounts[i] = sectors;
				SectorChain storage = new SectorChain(fh, buf, blocksize);
				int childids = storage.Count();

				for(int j = 0; j < childids; j++)
				{
					entries.Add(storage.GetBlock(j));
				}
				if(check)
				{
					// With check set, Refresh runs once after each directory record's blocks are
					// appended, not just at the end.
					Refresh();
				}
				i++;
			}
		}
		
		public IList<ChainBlock> Entries
		{
			get
			{
				return entries;
			}
		}

		public void PrintReport(string s)
		{
			IList<ChainBlock> l = Entries;
			Console.Out.WriteLine(s + " " + l.Count);
			int i = 0;
			while (true)
			{
				if(i >= l.Count)
					break;
				ChainBlock block = l[i];
				Console.Out.WriteLine("  " + i + "  -  " + block.GetOffset() + "  -  " + block.GetSize());
				i++;
			}
		}

		public int WriteStream(PackageWriter writer, int index, BlockSink sink, bool flag)
		{
			OutputStream overlaystream = writer.CreateStream("\005DocumentSummaryInformation\0");
			OutputStream directoryentry = writer.GetTableStream();
			ChunkBuffer dirList = new ChunkBuffer(4);
			BlockCursor blocks = new BlockCursor(sink, entries, flag);
			int k = 0;
			// The count test comes first so that MoveNext is not called once the counts run out;
			// otherwise the block it moved to would be skipped by the MoveNext below.
			while(k < sectorCounts.Length && blocks.MoveNext())
			{
				overlaystream.WriteBlock(blocks.GetData(), sectorCounts[k] * 512);
				sbyte[] abyte1 = new sbyte[4];
				ByteCodec.PutInt(abyte1, sectorCounts[k]);
				dirList.Add(new ChunkRecord(blocks.GetData(), blocks.Position(), abyte1));
				k++;
			}
			if(blocks.MoveNext())
			{
				// Pads to the next 512-byte boundary before the extra blocks. For example,
				// position 1000 leaves remainder 488, so 24 zero bytes are written and the first
				// sector index is 2.
				int remainder = overlaystream.GetPosition() % 512;
				if(remainder != 0)
				{
					byte[] buf = new byte[512 - remainder];
					overlaystream.Write(buf, 0, buf.Length);
				}
				int sector = overlaystream.GetPosition() / 512;
				do
				{
					byte[] data = blocks.GetData();
					overlaystream.Write(data, 0, data.Length);
					sbyte[] abyte1 = new sbyte[4];
					// The sector index goes up by one per block, whatever that block's data length
					// is.
					ByteCodec.PutInt(abyte1, sector++);
					dirList.Add(new ChunkRecord(blocks.GetData(), blocks.Position(), abyte1));
				} while(blocks.MoveNext());
			}
			byte[] buf1 = StreamUtil.ToBytes(dirList.ToArray());
			directoryentry.Write(buf1, 0, buf1.Length);
			// Returns how many directory records were written, one per block.
			return dirList.Count();
		}

		protected override ChainBlock CreateEntry(int offset, int size, object info)
		{
			return new ChainBlock(offset, size, (IBlockInfo)info);
		}

		public int FindEntryIndex(int offset)
		{
			// Returns the index of the first block whose offset is at least the given one; offsets
			// 0, 512 and 1024 with a query of 600 give 2. If no block qualifies, it returns 0.
			Console.Out.WriteLine(Module.DecodeString("", 16) + offset);
			int i = 0;
			while(i < entries.Count)
			{
				ChainBlock block = entries[i];
				if(offset > block.GetOffset())
				{
					i++;
					continue;
				}
				return i;
			}
			return 0;
		}
	}
}
