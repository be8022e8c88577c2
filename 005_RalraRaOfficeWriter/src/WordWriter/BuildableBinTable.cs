using System.IO;

using UnsignedInt32i = RalraRa.OfficeWriter.Shared.UnsignedInt32i;
using SupportClass = RalraRa.OfficeWriter.Shared.SupportClass;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// Class for a BinTable load/save implementation.
    /// </summary>
    /// <seealso cref="RalraRa.OfficeWriter.WordWriter.BuildablePLexFCs">
    /// </seealso>
    internal sealed class BuildableBinTable : BuildablePLexFCs
    {
        /// <summary>
		/// ctor / loads in data from stream.
		/// </summary>
		/// <param name="aRecSize"> byte run size in bytes.
		/// </param>
		/// <param name="aStream"> input stream
		/// </param>
		/// <param name="aOffset"> Document stream offset to WordRecord self
		/// </param>
		internal BuildableBinTable(int aRecSize, Stream aStream, long aOffset):base()
		{
			
			// read in from word doc whole thing
			aStream.Position = aOffset;
			// The stream must already sit at aOffset because read consumes from the current
			// position; aRecSize is expected to be 4 + 8 * n so the FC and PN arrays divide
			// evenly.
			this.read(aStream, aRecSize);
		}
		
		
		/// <summary>
		/// returns the SIZE of the binTable record
		/// </summary>
		internal override int Size
		{
			// Each run costs a 4-byte FC and a 4-byte PN, plus one closing FC; for 3 runs that is
			// 3 * 8 + 4 = 28 bytes.
			get
			{
				
				// num runs * (FC size + PN size) + last FC
				
				return (NumRuns * 8) + 4;
			}
			
		}
		
		
        /// <summary>
        /// Add aNewFKPRecord to this BinTable as the last entry in it's PLex. This adds a BinTableEntry
        /// pointing at the FKP at aFKPOffset.
        /// </summary>
        /// <param name="aNewFKPRecord">the FKP record to add
        /// </param>
        /// <param name="aFKPOffset">offset of the FKP
        /// </param>
        internal void addLast(WordRecordFKP aNewFKPRecord, long aFKPOffset)
        {
            // The new entry starts at the FKP's first FC and the closing FC moves to the FKP's
            // last FC, so consecutive FKPs are expected to be added in ascending FC order.
            int firstFC = (int)aNewFKPRecord.getFC(0);
            BinTableEntry entryToAdd = new BinTableEntry(aFKPOffset, firstFC);
            // Index NumRuns is the FKP's closing FC, one past the last run, so it marks where the
            // next entry can begin.
            int lastFC = (int)aNewFKPRecord.getFC(aNewFKPRecord.NumRuns);
            base.addLast(entryToAdd, lastFC);
        }


        /// <summary>
		/// read a SIZE byte chunk of some document from a specified document 
		/// stream starting at the current offset in fileDoc
		/// </summary>
		/// <param name="aStream">- input doc stream to read from </param>
		/// <param name="aSize">- size of the buffer to read </param>
		/// <exception cref="System.IO.IOException">if the stream can't be read fully
		/// </exception>
		/// <returns>returns bytes read
		/// </returns>
		protected internal override int read(Stream aStream, int aSize)
        {

            // num of fc's in bintable = (length - 4) / (4+4)
            int num_FCs = (aSize - 4) / 8;

            // The whole record is buffered first so the FC array and the PN array, which follow
            // each other, can be read by independent offsets.
            sbyte[] pngData = new sbyte[aSize];
            int pngDataOffset = 0;

            // read all data from aStream
            int bytesRead;
            // Known stream types use their own read; any other stream is filled through ReadInput,
            // and in every case a short read is rejected below.
            if (aStream is RalraRa.OfficeWriter.Shared.DocumentInputStream)
            {
                bytesRead = ((RalraRa.OfficeWriter.Shared.DocumentInputStream)aStream).read(pngData);
            }
            else if (aStream is StreamNavigator)
            {
                bytesRead = ((StreamNavigator)aStream).read(pngData);
            }
            else if (aStream is RalraRa.OfficeWriter.Shared.UnsyncByteArrayInputStream)
            {
                bytesRead = ((RalraRa.OfficeWriter.Shared.UnsyncByteArrayInputStream)aStream).read(pngData);
            }
            else
            {
                bytesRead = (int)SupportClass.ReadInput(aStream, pngData, 0, pngData.Length);
            }

            // A truncated record would leave the PN array misaligned with the FCs, so anything
            // short of aSize fails instead of producing a partial table.
            if (bytesRead != aSize)
            {
                throw new System.IO.IOException("Can't read input stream");
            }

            // now extract a bintable from the byte[]

            // offset to the first PN in the list (after all FC's)
            int pnArrayOffset = (num_FCs + 1) * 4;

            // repeat (num_FCs);
            for (int i = 0; i < num_FCs; i++)
            {

                // extract FC value [4 bytes] [unsigned] and create a node
                int fcValue = UnsignedInt32i.getValue(pngData, pngDataOffset);
                // FCs sit at the front; for 2 runs the layout is FC0 FC1 FC2 then PN0 PN1, so PNs
                // begin at byte (2 + 1) * 4 = 12.
                pngDataOffset += 4;


                // create bintable node
                BinTableEntry newNode = new BinTableEntry(-1, fcValue);
                // Entry i takes its PN from the PN array, pairing it with the FC read at the same
                // index.
                newNode.read(pngData, pnArrayOffset);
                pnArrayOffset += 4;

                // add to the end of the [FC] list
                m_FCNodes.Add(newNode);
            }


            // extract the last FC value [4 bytes] [unsigned]
            int lastFCValue = UnsignedInt32i.getValue(pngData, pngDataOffset);

            // add the last [FC] to the list
            m_FCNodes.Add(new BinTableEntry(-1, lastFCValue));

            // The closing FC is kept as an extra list node, so NumRuns is one less than the list
            // length.
            return bytesRead;
        }


        /// <summary>
		/// write to the specified [buffer] the contents of this BinTable. 
		/// </summary>
		/// <param name="aBuffer">output buffer
		/// </param>
		/// <param name="aOffset">offset in output buffer
		/// </param>
		/// <returns>buffer length written
		/// </returns>
		protected internal override int write(sbyte[] aBuffer, int aOffset)
        {
            // numruns == FC list size -1 (last one isn't associated w/ 
            // a PN
            int numRuns = NumRuns;

            // get offset for FC values
            int fcOffset = aOffset;


            // offset to the first PN in the list (after all FC's)
            int pnArrayOffset = aOffset + ((numRuns + 1) * 4);

            // repeat (numRuns);
            for (int i = 0; i < numRuns; i++)
            {

                // get FCNode
                BinTableEntry entry = (BinTableEntry)(m_FCNodes[i]);

                // get entry start pos and write to output
                int FC = entry.FC;
                // The FC and PN cursors advance in step so entry i's FC and PN land at the same
                // index in their arrays.
                UnsignedInt32i.putValue(aBuffer, fcOffset, FC);
                fcOffset += 4;

                // now write entry - should know! FKP Page num it points to 
                entry.write(aBuffer, pnArrayOffset);
                pnArrayOffset += 4;

            }


            // write FC[numFCvalues] - last one
            BinTableEntry lastEntry = (BinTableEntry)m_FCNodes[numRuns];

            // The closing FC fills the last slot before the PN array, which the FC cursor has
            // reached by now.
            UnsignedInt32i.putValue(aBuffer, fcOffset, lastEntry.FC);

            // size of written chunk = end of last PN entry - offset 
            int sizeWritten = pnArrayOffset - aOffset;

            // pnArrayOffset ends past the last PN, so this equals Size when the list holds NumRuns
            // + 1 nodes.
            return sizeWritten;
        }


        /// <summary>
		/// return a populated WordRecord of type <c>WordRecord.BIN_TABLE</c>
		/// </summary>
		internal WordRecord buildWordRecordBinTable()
        {
			
			// obtain an empty WordRecord of the right size
			int recSize = Size;
			// The record is sized from Size, so write must produce exactly that many bytes to fill
			// it.
			WordRecord wordRecord = new WordRecord(recSize);
			
			// grab the first chunk
			DataChunk chunk = wordRecord.m_FirstChunk;
			
			// write this bin table out to the chunk
			int bytesWritten = write(chunk.m_Buffer, 0);
			
			// update
			chunk.m_Size = bytesWritten;
			
			return wordRecord;
		}
		 
	}
}
