using System;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter
{
    class WritePapxFkpEnumerator : WriteFkpEnumerator<PAPX>
    {
        public WritePapxFkpEnumerator(CpToFcConverter fcConverter, List<PAPX> propertyNodes,
                                      bool minimizeFileSize)
            : base(fcConverter, propertyNodes, minimizeFileSize)
        {
        }

        /// <summary>
        /// Same page layout as the character version, sized by FKP.BLOCK_SIZE. Here each entry's
        /// offset byte is the first byte of a 13-byte BX (the other 12 are the zeroed PHE).
        /// </summary>
        public override bool MoveNext()
        {
            if (currentIndex >= propertyNodes.Count && unwrittenGrpprl == null)
            {
                return false;
            }

            currentFkp = new byte[FKP.BLOCK_SIZE];

            int grpprlOffset = currentFkp.Length - 1;
            int numEntries = 0;
            PAPX lastValidNode = null;
            PAPX nextPapx;
            LinkedList<byte> offsets = new LinkedList<byte>();
            int fcOffset = 0;
            OffsetFinder grpprlToOffset = new OffsetFinder(minimizeFileSize);

            //Write the remainder of the last FKP if necessary.
            if (unwrittenGrpprl != null)
            {
                grpprlOffset -= 1 + unwrittenGrpprl.Length;
                //pad if necessary
                grpprlOffset -= grpprlOffset % 2;

                RalraRa.OfficeWriter.Shared.LittleEndian.putInt(currentFkp, fcOffset, unwrittenFc);
                fcOffset += fcSize;
                currentStartFc = unwrittenFc;
                currentEndFc = unwrittenEndFc;
                offsets.AddLast((byte)(grpprlOffset / 2));
                WriteGrpprl(unwrittenGrpprl, grpprlOffset);
                grpprlToOffset.put(unwrittenGrpprl, grpprlOffset);
                ++numEntries;
                ++currentIndex;
                unwrittenGrpprl = null;
            }

            int offset;
            while (currentIndex < propertyNodes.Count)
            {
                nextPapx = propertyNodes[currentIndex];
                byte[] grpprl = nextPapx.Grpprl;

                offset = grpprlToOffset.get(grpprl);
                bool hasAlreadyBeenWrittenAfterFinder = false;
                if (offset == -1)
                {
                    grpprlOffset -= 1 + grpprl.Length;
                    //pad if necessary
                    grpprlOffset -= grpprlOffset % 2;
                    offset = grpprlOffset;
                    hasAlreadyBeenWrittenAfterFinder = true;
                }

                int startFc = cpToFcConverter.CpToFc(nextPapx.Start);

                // Reserves an fc and a 13-byte BX for each entry, counting the new one, plus the
                // closing fc. Example: with two entries written, fcOffset is 8 and
                // 8 + 4 + 13 * 3 + 4 = 55 must not exceed grpprlOffset.
                if (fcOffset + fcSize + 13 * (offsets.Count + 1) + fcSize > grpprlOffset)
                {
                    unwrittenGrpprl = grpprl;
                    unwrittenFc = startFc;
                    unwrittenEndFc = cpToFcConverter.CpToFcAtEnd(nextPapx.End);
                    break;
                }

                lastValidNode = nextPapx;
                RalraRa.OfficeWriter.Shared.LittleEndian.putInt(currentFkp, fcOffset, startFc);
                fcOffset += fcSize;
                ++numEntries;
                offsets.AddLast((byte)(offset / 2));

                // Paragraph grpprls are held to the CHPX length limit.
                if (grpprl.Length > CHPX.MAX_GRMPRL_LEN)
                {
                    throw new RalraRa.OfficeWriter.WordWriter.SAException("SPRM too large");
                }
                if (hasAlreadyBeenWrittenAfterFinder)
                {
                    WriteGrpprl(grpprl, offset);
                    grpprlToOffset.put(grpprl, offset);
                }

                ++currentIndex;
            }

            if (lastValidNode != null)
            {
                currentEndFc = cpToFcConverter.CpToFcAtEnd(lastValidNode.End);
            }

            RalraRa.OfficeWriter.Shared.LittleEndian.putInt(currentFkp, fcOffset, currentEndFc);
            fcOffset += fcSize;

            // 12 / 4 is 3 bytes per entry. Only the first two are cleared, and the third stays
            // zero from the new array.
            for (int i = 0; i < numEntries; ++i)
            {
                currentFkp[fcOffset + i * (12 / 4)] = 0;
                currentFkp[fcOffset + i * (12 / 4) + 1] = 0;
            }

            currentFkp[currentFkp.Length - 1] = (byte)numEntries;
            // Example: two entries with fcOffset 12 put the offset bytes at 12 and 25.
            offset = fcOffset;

            foreach (byte b in offsets)
            {
                currentFkp[offset] = b;
                offset += 13;
            }

            return true;
        }
    }
}
