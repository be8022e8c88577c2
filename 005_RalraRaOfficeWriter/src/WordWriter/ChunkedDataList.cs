/*
 * Reads a plex of 12-byte chunk descriptors, each pointing at a length-prefixed blob in the data
 * stream, into ChunkEntry items, and writes them back. On write, each blob is appended to the data
 * stream and the plex is rebuilt in the table stream. Entry ends are clamped to a caller-given
 * limit on read, and the final entry's end is replaced by a caller-given value on write.
 */
namespace RalraRa.OfficeWriter.WordWriter {
    using System;
    using System.Collections.Generic;
    using RalraRa.OfficeWriter.Shared;
    
    sealed class ChunkedDataList : ListBase<ChunkEntry> {
        
        /// <summary>
        /// maxEnd caps every entry's end; normalize runs the base-class Normalize once all entries
        /// are loaded.
        /// </summary>
        public ChunkedDataList(sbyte[] data, sbyte[] tableData, int offset, int size, int maxEnd, bool normalize) {
            PlexTable plex = new PlexTable(tableData, offset, size, 12);
            int count = plex.Count();
            for (int i = 0; (i < count); i = (i + 1)) {
                PlexEntry entry = plex.GetEntry(i);
                ChunkDescriptor descriptor = new ChunkDescriptor(entry.GetData(), 0);
                int dataOffset = descriptor.GetDataOffset();
                // An offset of -1 marks a descriptor with no stored data, so the entry gets an
                // empty chunk and the data stream is not read.
                if ((dataOffset == -1)) {
                    this.entries.Add(new ChunkEntry(descriptor, entry.GetStart(), Math.Min(entry.GetEnd(), maxEnd), new sbyte[0]));
                    continue;
                }
                // The offset must leave room for the two-byte length prefix: with a 100-byte
                // stream, 98 is the largest accepted offset.
                if (((dataOffset < 0) || (dataOffset > (data.Length - 2)))) {
                    throw new RecordFormatException("Chunk data offset is outside the data stream");
                }
                int length = LittleEndian.GetShort(data, dataOffset);
                // The blob follows the prefix, so it may use only the bytes left after it; at
                // offset 98 of a 100-byte stream only length 0 passes.
                if (((length < 0) || (length > ((data.Length - dataOffset) - 2)))) {
                    throw new RecordFormatException("Chunk data length is outside the data stream");
                }
                sbyte[] chunk = new sbyte[length];
                Array.Copy(data, (dataOffset + 2), chunk, 0, chunk.Length);
                this.entries.Add(new ChunkEntry(descriptor, entry.GetStart(), Math.Min(entry.GetEnd(), maxEnd), chunk));
            }
            if (normalize) {
                this.Normalize();
            }
        }

        public IList<ChunkEntry> Items {
            get {
                return this.entries;
            }
        }

        public void Write(DocumentStreams streams, int position, int lastEnd) {
            StreamBuffer dataStream = streams.GetStream(Module.DecodeString("øK¶L©@|ưİ", -1489998222));
            StreamBuffer tableStream = streams.GetTableStream();
            // offset tracks where the next blob's length prefix starts; WriteEntry records it in
            // the descriptor and returns the stream position after the blob.
            int offset = dataStream.GetPosition();
            int count = this.entries.Count;
            PlexTable plex = new PlexTable(12);
            int i = 0;
            for (; (i < (count - 1)); i = (i + 1)) {
                ChunkEntry entry = this.entries[i];
                offset = WriteEntry(dataStream, offset, plex, entry);
            }
            // The last entry is cloned so that setting its end to lastEnd changes only the written
            // copy, not the entry held in the list.
            ChunkEntry last = this.entries[i];
            ChunkEntry lastCopy = null;
            try {
                lastCopy = ((ChunkEntry)(last.Clone()));
            }
            catch (Exception e) {
                TextSequences.PrintStackTrace(e, Console.Error);
            }
            lastCopy.SetEnd(lastEnd);
            WriteEntry(dataStream, offset, plex, lastCopy);
            sbyte[] table = plex.ToByteArray();
            tableStream.Write(TextSequences.ToByteArray(table), 0, table.Length);
        }

        private static int WriteEntry(StreamBuffer stream, int offset, PlexTable plex, ChunkEntry entry) {
            sbyte[] data = entry.GetData();
            sbyte[] length = new sbyte[2];
            LittleEndian.PutShort(length, ((short)(data.Length)));
            stream.Write(TextSequences.ToByteArray(length), 0, length.Length);
            stream.Write(TextSequences.ToByteArray(data), 0, data.Length);
            ChunkDescriptor descriptor = entry.GetDescriptor();
            // The descriptor is pointed at the new location of the length prefix, so the written
            // plex refers to the blob where it was just appended.
            descriptor.SetDataOffset(offset);
            PlexEntry plexEntry = new PlexEntry(entry.GetStart(), entry.GetEnd(), descriptor.ToBytes());
            plex.Add(plexEntry);
            offset = stream.GetPosition();
            return offset;
        }

        protected override ChunkEntry CreateEntry(int start, int end, object data) {
            return new ChunkEntry(start, end, ((ChunkData)(data)));
        }

        protected override bool IsSorted() {
            return true;
        }
    }
}
