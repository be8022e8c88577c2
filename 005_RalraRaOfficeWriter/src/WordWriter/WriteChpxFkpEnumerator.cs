/*
 * Builds one 512-byte character property page on each MoveNext call. Start fcs are written forward
 * from byte 0, and each grpprl is written backward from the end with a length byte in front of it.
 * Each grpprl sits at an even offset, which is stored halved in one byte per entry after the fc
 * array. The entry count goes in the last byte. When the next node does not fit, its grpprl and
 * fcs are held in the unwritten fields and become the first entry of the next page. After each
 * call that returns true, Current, CurrentStartFc and CurrentEndFc describe the page just built.
 */
using System;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.WordWriter
{
    /**
	 * <p>
	 * Before you write a binary file, you have to divide the file into blocks of a known size.  You
	 * then have to split the FKP generator (your TextRanges and Chpxs combined) into pieces of the right size.  This class
	 * does that for you, assuming you have already calculated all the offsets.
	 * </p>
	 */
    class WriteChpxFkpEnumerator : WriteFkpEnumerator<CHPX>
    {
        public WriteChpxFkpEnumerator(CpToFcConverter cpToFcConverter, List<CHPX> propertyNodes, bool minimizeFileSize)
            : base(cpToFcConverter, propertyNodes, minimizeFileSize)
        {
        }

        public override bool MoveNext()
        {
            // Stops only once every node has been consumed and no entry is still held over from
            // the previous page.
            if (currentIndex >= propertyNodes.Count && unwrittenGrpprl == null)
                return false;

            currentFkp = new byte[512];

            // Grpprls fill the page from its end downward, and the last byte is kept for the entry
            // count.
            int grpprlOffset = currentFkp.Length - 1;
            int numEntries = 0;
            CHPX lastValidNode = null;
            CHPX nextChpx = null;
            LinkedList<byte> offsets = new LinkedList<byte>();
            int fcOffset = 0;
            OffsetFinder grpprlToOffset = new OffsetFinder(minimizeFileSize);
            int offset;

            //Write the remainder of the last FKP if necessary.
            if (unwrittenGrpprl != null)
            {
                // Reserves a length byte plus the grpprl, then rounds down to an even offset
                // because the stored value is halved. Example: 511 - 1 - 5 = 505 becomes 504,
                // while 511 - 1 - 6 = 504 stays.
                grpprlOffset -= 1 + unwrittenGrpprl.Length;
                //Pad if necessary
                grpprlOffset -= grpprlOffset % 2;

                RalraRa.OfficeWriter.Shared.LittleEndian.putInt(currentFkp, fcOffset, unwrittenFc);
                fcOffset += fcSize;
                currentStartFc = unwrittenFc;
                currentEndFc = unwrittenEndFc;
                offsets.AddLast((byte)(grpprlOffset / 2));
                WriteGrpprl(unwrittenGrpprl, grpprlOffset);
                grpprlToOffset.put(unwrittenGrpprl, grpprlOffset);
                ++numEntries;
                // The held-over entry was the node at currentIndex, so advancing here keeps the
                // loop from writing it a second time.
                ++currentIndex;
                unwrittenGrpprl = null;
            }
            else
            {
                // When starting fresh, the page's first fc is the start of the node about to be
                // placed.
                nextChpx = propertyNodes[currentIndex];
                currentStartFc = cpToFcConverter.CpToFc(nextChpx.Start);
            }

            while (currentIndex < propertyNodes.Count)
            {
                nextChpx = propertyNodes[currentIndex];
                byte[] grpprl = RalraRa.OfficeWriter.Shared.SupportClass.ToByteArray(nextChpx.Grpprl);

                int startFc = cpToFcConverter.CpToFc(nextChpx.Start);

                // A grpprl already stored on this page is reused by pointing at its offset. The
                // finder is created anew for each page, so reuse never crosses pages.
                offset = grpprlToOffset.get(grpprl);
                bool hasAlreadyBeenWrittenAfterFinder = false;
                if (offset == -1)
                {
                    grpprlOffset -= 1 + grpprl.Length;
                    //Pad if necessary
                    grpprlOffset -= grpprlOffset % 2;
                    offset = grpprlOffset;
                    hasAlreadyBeenWrittenAfterFinder = true;
                }

                // The fcs so far, the new fc, the closing fc and one offset byte per entry must
                // all stay below the grpprl area, which has already been lowered for the new
                // grpprl. Example: with two entries placed, fcOffset 8 needs 8 + 8 + 3 = 19 to be
                // at most grpprlOffset.
                if (fcOffset + 2 * fcSize + (offsets.Count + 1) > grpprlOffset)
                {
                    // The node that did not fit is carried into the next call together with its
                    // start and end fcs.
                    unwrittenGrpprl = grpprl;
                    unwrittenFc = startFc;
                    unwrittenEndFc = cpToFcConverter.CpToFcAtEnd(nextChpx.End);
                    break;
                }

                lastValidNode = nextChpx;
                RalraRa.OfficeWriter.Shared.LittleEndian.putInt(currentFkp, fcOffset, startFc);
                fcOffset += fcSize;
                ++numEntries;
                offsets.AddLast((byte)(offset / 2));

                if (grpprl.Length > 256)
                {
                    throw new Exception("SPRM too large");
                }

                // Only a grpprl the finder did not already know is copied into the page and
                // recorded.
                if (hasAlreadyBeenWrittenAfterFinder)
                {
                    WriteGrpprl(grpprl, offset);
                    grpprlToOffset.put(grpprl, offset);
                }

                ++currentIndex;
            }

            // When the loop placed any node, the page ends at that node's end. Otherwise
            // currentEndFc keeps its earlier value, such as the held-over entry's end.
            if (lastValidNode != null)
            {
                currentEndFc = cpToFcConverter.CpToFcAtEnd(lastValidNode.End);
            }

            // The closing fc follows the last start fc, so a page with n entries holds n + 1 fcs.
            RalraRa.OfficeWriter.Shared.LittleEndian.putInt(currentFkp, fcOffset, currentEndFc);
            fcOffset += fcSize;

            // The count goes in the last byte, and the halved offsets are written right after the
            // fc array, in entry order.
            currentFkp[currentFkp.Length - 1] = (byte)numEntries;
            offset = fcOffset;

            foreach (byte b in offsets)
            {
                currentFkp[offset] = b;
                ++offset;
            }

            return true;
        }

        /// <summary>
        /// Puts the grpprl's length in the byte before it, then lets the base class copy the bytes
        /// that follow.
        /// </summary>
        protected override void WriteGrpprl(byte[] grpprl, int offset)
        {
            currentFkp[offset++] = (byte)grpprl.Length;
            base.WriteGrpprl(grpprl, offset);
        }
    }
}
