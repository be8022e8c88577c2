using System;
using System.IO;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
   /**
    * This Formatted Disk Page Class is for use when there is a PLC that
    * refers to File Offsets (FCs) and pointers to the Paragraph Formatting
    * information.  The format is more like a bin table structure internally,
    * which complicates thing to a degree.
    */
   internal class WordRecordPAPX : WordRecordFKP
   {
      private int m_UnusedSpaceSize;

      /**
       * Constructor for empty FKP
       *
       */
      internal WordRecordPAPX() : base()
      {
         this.InitBlock();
      }

      /**
       * Constructor for readable FKP - stream version
       *
       * @param aStream
       * @param aRecOffset
       */
      internal WordRecordPAPX(Stream aStream, long aRecOffset)
        : base(aStream, aRecOffset)
      {
         this.InitBlock();

         this.m_UnusedSpaceSize = 0;
      }

      private void InitBlock()
      {
         // Free space of an empty PAPX page; it is smaller than the CHPX figure.
         this.m_UnusedSpaceSize = 505;
      }

      internal override int UnusedSize
      {
         get
         {
            return m_UnusedSpaceSize;
         }
      }

      /**
       *
       * @return  the SPRM
       * @param aIndex
       */
      protected internal override sbyte[] getSPRM(int aIndex)
      {
          int offset_TO_FIRST_SPRM = ((this.NumRuns+1) * 4);

          // Each group is 13 bytes, with the word offset in the first byte.
          int currIndexInto_2_byte_PAPXs = offset_TO_FIRST_SPRM +  (aIndex*13);
          int currSPRMLoc_in_2_Bytes = getUnsignedInt8(currIndexInto_2_byte_PAPXs);
          if (currSPRMLoc_in_2_Bytes == 0)
             return(new sbyte[0]);

          int currSPRMSizeIn2Bytes = getUnsignedInt8(currSPRMLoc_in_2_Bytes * 2);
          int SPRMSize = currSPRMSizeIn2Bytes * 2;


          int generalOffsetInBytes = currSPRMLoc_in_2_Bytes * 2;
          // A zero count byte means the real count, in words, is in the next byte, and the data
          // starts one byte later.
          if (currSPRMSizeIn2Bytes == 0)
          {
             SPRMSize = getUnsignedInt8(currSPRMLoc_in_2_Bytes*2 + 1) *2;
             generalOffsetInBytes++;
          }
          else
          {
             // For example, a count byte of 3 gives 6-1=5 bytes after the count byte.
             SPRMSize--;
          }
          
          if (generalOffsetInBytes < offset_TO_FIRST_SPRM
                   || generalOffsetInBytes + SPRMSize + 1 > m_FirstChunk.m_Buffer.Length)
              throw new SAException("Offset out of range!");

          sbyte[] retval = new sbyte[SPRMSize+1];
          Array.Copy(m_FirstChunk.m_Buffer,
                           generalOffsetInBytes, retval, 0, retval.Length);

          return(retval);
      }

      internal override FormatEntry createFormatEntry(int aFC)
      {
         int index = getIndexForFC(aFC);

         return(new ParagraphFormatEntry(getSPRM(index), 0,
                                         getBXWithoutSPRMOffset(index)));
      }

      internal override FormatEntry createFormatEntry(int aIndex, int aCP_Relative2RB)
      {
         return(new ParagraphFormatEntry(getSPRM(aIndex), aCP_Relative2RB,
                                         getBXWithoutSPRMOffset(aIndex)));
      }

      internal override void addFormatEntry(FormatEntry aFormatEntry)
      {
         sbyte[] currBuffer = m_FirstChunk.m_Buffer;

         if (currBuffer.Length < WordRecordFKP.SIZE)
            throw new SAInternalException("0105: Error adding a format entry to PAPX: FKP not initialized");

         int  numRuns = UnsignedInt8.getValue(currBuffer,
                                              (WordRecordFKP.SIZE - 1));

         // shift up FCs and SPRMOffsets to make room for new
         // FC and new SPRMOffset
         int  startLocOfFCs = numRuns * 4; // each FC is 4 bytes
         // The group block is numRuns*13 bytes, so moving it up 4 bytes makes room for the new FC.
         int  startLocOfPapxGroups = numRuns * 13; // each papx is 13 bytes

         if (startLocOfPapxGroups > 0)
         {
             Array.Copy(currBuffer, startLocOfFCs,
                            currBuffer, startLocOfFCs + 4,
                            startLocOfPapxGroups);
         }

         UnsignedInt32i.putValue(currBuffer, startLocOfFCs, aFormatEntry.FC);

         sbyte[]  aSPRM = aFormatEntry.SPRM;
         sbyte[]  aBX = ((ParagraphFormatEntry) aFormatEntry).BX;

         if (aSPRM != null)
         {
             UnsignedInt8.putValue(currBuffer, (WordRecordFKP.SIZE - 1),
                                   (numRuns+1));

             int  papxGroupLoc = startLocOfFCs + 4 +
                                 startLocOfPapxGroups;
             // default no sprm
             int  sprmAt2Bytes = 0;
             int dataAt2Bytes = 0;

             if (aSPRM.Length != 0)
             {
                 int  end_of_data = (numRuns * 4) + 4 +
                                    startLocOfPapxGroups +
                                    m_UnusedSpaceSize;
                 sprmAt2Bytes = end_of_data - aSPRM.Length;

                 if (((sprmAt2Bytes %2)==1))
                 {
                     m_UnusedSpaceSize--;
                     sprmAt2Bytes--;
                 }

                 // For an odd-length SPRM the start moves down one more byte and the stored offset
                 // points one byte before it, so the page pays 2 extra bytes.
                 if (aSPRM.Length % 2 == 0)
                 {
                     dataAt2Bytes = sprmAt2Bytes;
                 }
                 else
                 {
                     // unusual case, sprm is odd length
                     sprmAt2Bytes--;
                     m_UnusedSpaceSize -= 2;
                     dataAt2Bytes = sprmAt2Bytes - 1;
                 }

                 Array.Copy(aSPRM, 0, currBuffer, sprmAt2Bytes, aSPRM.Length);
             }

             // The BX goes right after the offset byte of the new group, so a null BX here throws.
             Array.Copy(aBX, 0, currBuffer, papxGroupLoc+1, aBX.Length);

             UnsignedInt8.putValue(currBuffer, papxGroupLoc,
                                   (dataAt2Bytes / 2));
         }

         this.m_UnusedSpaceSize -= aFormatEntry.RunSize;
      }

      /*
     0cap00h   1 byte     Index into SPRM data area, which contains
                          the offset of the SPRM pertaining to this run,
                          in 2-byte blocks.

     0cap01h   12 bytes   PAPX Group SPRM Unit
      */
      private sbyte[] getBXWithoutSPRMOffset(int aIndex)
      {
          int offset_TO_FIRST_SPRM = ((this.NumRuns+1) * 4);

          int indexIntoBX = offset_TO_FIRST_SPRM +  (aIndex*13);

          // Rejects negative indexes and any group that runs past the page.
          if (aIndex < 0 || indexIntoBX + 1 + 12 > m_FirstChunk.m_Buffer.Length)
              throw new SAException("Offset out of range!");

          sbyte[] retval = new sbyte[12];
          Array.Copy(m_FirstChunk.m_Buffer,
                           indexIntoBX+1, retval, 0, 12);
          return(retval);
      }
   }
}
