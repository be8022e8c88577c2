using System;
using System.IO;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
   /**
    * This Formatted Disk Page Class is for use when there is a PLC that
    * refers to File Offsets (FCs) and pointers to the character formatting
    * properties.  The format is more like a bin table structure internally,
    * which complicates thing to a degree.
    */
   internal class WordRecordCHPX : WordRecordFKP
   {
      private int m_UnusedSpaceSize;

      /**
       * Constructor for empty FKP
       *
       */
      internal WordRecordCHPX() : base()
      {
         this.InitBlock();
      }

      /**
       * Constructor for readable FKP - stream version
       *
       * @param aStream
       * @param aRecOffset
       */
      internal WordRecordCHPX(Stream aStream, long aRecOffset)
        : base(aStream, aRecOffset)
      {
         this.InitBlock();

         // A page read from a stream reports no free space, so nothing is added to it.
         this.m_UnusedSpaceSize = 0;
      }

      private void InitBlock()
      {
         // This is the free space of an empty CHPX page, which the builder tests against RunSize.
         this.m_UnusedSpaceSize = 507;
      }

      internal override int UnusedSize
      {
         get
         {
            return m_UnusedSpaceSize;
         }
      }

      /**
       * @return the SPRM at index
       * @param The index to get
       */
      protected internal override sbyte[] getSPRM(int aIndex)
      {
          // The offset bytes follow NumRuns+1 FCs, and each stored value is a word offset that has
          // to be doubled.
          int currSPRMOffset_2Bytes = (getUnsignedInt8( ((this.NumRuns+1) * 4) + aIndex) * 2);

          // Offset zero means the run has no SPRM.
          if (currSPRMOffset_2Bytes == 0)
              return(WordRecordFKP.EMPTY_SPRM);

          if (currSPRMOffset_2Bytes < ((this.NumRuns+1) * 4)
                   || currSPRMOffset_2Bytes >= WordRecordFKP.SIZE)
              throw new SAInternalException("0104: CHPX SPRM Index is out of FKP range!");

          // The byte at that offset is a length, and the array returned holds that byte plus the
          // data.
          int currSPRMSize = getUnsignedInt8(currSPRMOffset_2Bytes);
          if (currSPRMOffset_2Bytes + 1 + currSPRMSize > m_FirstChunk.m_Buffer.Length)
              throw new SAException("Offset out of range!");
          sbyte[] retval = new sbyte[1 + currSPRMSize];
          Array.Copy(m_FirstChunk.m_Buffer,
                           currSPRMOffset_2Bytes, retval, 0, retval.Length);

          return(retval);
      }

      /**
       *
       * @param aFC
       * @return the formatentry
       */
      internal override FormatEntry createFormatEntry(int aFC)
      {
         int index = getIndexForFC(aFC);

         return(new CharacterFormatEntry(getSPRM(index), 0));
      }

      /**
       *
       * @param aIndex
       * @param aCP_Relative2RB
       * @return the formatentry
       */
      internal override FormatEntry createFormatEntry(int aIndex, int aCP_Relative2RB)
      {
         return(new CharacterFormatEntry(getSPRM(aIndex), aCP_Relative2RB));
      }

      /// <summary>
      /// Adds an FC and its offset byte at the front of the page and places the SPRM bytes at the
      /// back end of the free space, aligned to an even position.
      /// </summary>
      internal override void addFormatEntry(FormatEntry aFormatEntry)
      {
         sbyte[] currBuffer = m_FirstChunk.m_Buffer;

         if (currBuffer.Length < WordRecordFKP.SIZE)
            throw new SAException("Error adding a format entry to CHPX: FKP not initialized");

         int  numRuns = UnsignedInt8.getValue(currBuffer,
                                              (WordRecordFKP.SIZE - 1));

         // shift up FCs and SPRMOffsets to make room for new
         // FC and new SPRMOffset
         int  startLocOfFCs = numRuns * 4;              // each FC is 4 bytes
         int  startLocOfSPRMOffsets = numRuns; // each SPRM offset is 1 byte

         if (startLocOfSPRMOffsets > 0)
         {
             // Moves the existing offset bytes up by 4 so that the new FC fits after the last FC.
             Array.Copy(currBuffer, startLocOfFCs,
                            currBuffer, startLocOfFCs + 4,
                            startLocOfSPRMOffsets);
         }

         UnsignedInt32i.putValue(currBuffer, startLocOfFCs,
                                 aFormatEntry.FC);

         sbyte[]  aSPRM = aFormatEntry.SPRM;

         // Only an entry with SPRM data increments the run count, so the closing FC entry adds its
         // FC without becoming a run.
         if (aSPRM != null)
         {
             UnsignedInt8.putValue(currBuffer, (WordRecordFKP.SIZE - 1),
                                   (numRuns+1));

             int  sprmOffsetLoc = startLocOfFCs + 4 +
                                  startLocOfSPRMOffsets;
             // default no sprm
             int  sprmAt2Bytes = 0;

             if (aSPRM.Length != 0)
             {
                 int end_of_stuff = (numRuns * 4) + 4 +
                                    startLocOfSPRMOffsets +
                                    this.m_UnusedSpaceSize;
                 sprmAt2Bytes = end_of_stuff - aSPRM.Length;

                 // Offsets are stored in 2-byte units, so an odd start is moved down a byte and
                 // that byte counts as used.
                 if (((sprmAt2Bytes %2)==1))
                 {
                     m_UnusedSpaceSize--;
                     sprmAt2Bytes--;
                 }

                 Array.Copy(aSPRM, 0, currBuffer, sprmAt2Bytes, aSPRM.Length);
             }

             UnsignedInt8.putValue(currBuffer, sprmOffsetLoc, (sprmAt2Bytes / 2));
         }

         this.m_UnusedSpaceSize -= aFormatEntry.RunSize;
       }

   }
}
