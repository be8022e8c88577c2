/*
 * Keeps a Word record as a linked list of data chunks, each remembering where it started in the
 * source stream, how many bytes it covered there (m_OriginalSize) and how many it holds now
 * (m_Size). The read method first fills the last chunk's spare capacity and then appends a new
 * chunk for the rest, while the typed get and put helpers find the chunk holding an offset and
 * access its buffer through UnsignedInt8, UnsignedInt16 and UnsignedInt32i. For output, reset
 * moves a cursor back to the first chunk, and repeated write calls merge the record with the input
 * stream. Input bytes before each chunk are copied through, the chunk's current bytes replace its
 * original span, and input after the last chunk is copied as is. Chunks are expected in ascending
 * offset order for the lookups and the merge to line up.
 */
using System;
using System.IO;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
   /**
    * This class represents a WordRecord.  A Word record can be a number of
    * different things, depending on which subclass of this class is used.
    */
   internal class WordRecord : WordRecordInterface
   {
      /**
       * Construct a Word Record with no chunks.
       */
      internal WordRecord()
      {
      }

      /**
       * Construct a Word Record with one chunk of the supplied size.
       * 
       * @param aRecSize 
       */
      internal WordRecord( int aRecSize )
      {
         // The single chunk starts at offset 0 and is also the last chunk, so later reads and
         // appendChunk calls extend from it.
         this.m_FirstChunk = new DataChunk(aRecSize, 0);
         this.m_LastChunk = this.m_FirstChunk;
      }

      /**
       * Construct a Word Record with data that is read from the supplied stream.
       * 
       * @param aRecSize 
       * @param aStream 
       * @param aOffset 
       */
      internal WordRecord( int aRecSize, Stream aStream, long aOffset )
      {
         this.m_FirstChunk = new DataChunk(aRecSize, 0);
         this.m_LastChunk = this.m_FirstChunk;
         // m_CurrentOffset starts at 0 here, so chunk offsets count from aOffset, not from the
         // start of the stream.
         aStream.Position = aOffset;
         this.read(aStream, aRecSize);
      }

      /**
       * Called by the write method once for each output record References to
       * other mininature stream (aka File Information Block)  records must be
       * handled here.
       *
       * @param aRecordAbsoluteOffset   
       */
      public virtual void onBeforeWrite(long aRecordAbsoluteOffset) 
      {
      }

      /**
       * Called by the write method once for each output record.  Sub class
       * should implement onFix() to handle fixing any referenced already written.
       *
       * @param aRecordAbsoluteOffset   
       */
      public virtual void onFix(long aRecordAbsoluteOffset) 
      {
      }

      /// <summary>
      /// Fills aBuffer from off with up to aSize merged bytes, resuming where the previous call
      /// stopped, because the cursor fields persist between calls. Returns the count written, or -1
      /// when nothing was written and the input had ended. For example, take one chunk at offset 10
      /// whose original span was 4 bytes and which now holds 6, with aSize 20 from offset 0. Ten
      /// input bytes are copied, then the 6 chunk bytes, 4 input bytes are skipped, and 4 more
      /// input bytes follow, giving 20 in all.
      /// </summary>
      public virtual int write(sbyte[] aBuffer, int off, int aSize,
                             Stream aInput)
      {
          // aSize must fit into aBuffer after off.
          if (aBuffer.Length - off < aSize)
              throw new SystemException(
                          "Internal Error: Need larger buffer");

          int        iWritten = 0;
          int        iOff = off;

          // LINKEDCHUNK READING

          // loop while chunks exist and size is still large
          while (this.m_CurrentChunk != null && iWritten < aSize)
          {
              // seek to chunk
              if (this.m_CurrentOffset < this.m_CurrentChunk.m_Offset)
              {
                  // The gap copy stops at the chunk's start or at the end of the request,
                  // whichever comes first.
                  int   diff = Math.Min(
                              (this.m_CurrentChunk.m_Offset - this.m_CurrentOffset),
                              (aSize - iWritten));

                  // The three stream types report their own available count; any other stream uses
                  // length minus position, so it must support Length and Position.
                  long seekable = aInput.Length - aInput.Position;
                  int  av;
                  if (aInput is DocumentInputStream)
                    av = ((DocumentInputStream)aInput).available();
                  else if (aInput is StreamNavigator)
                    av = ((StreamNavigator)aInput).available();
                  else if (aInput is UnsyncByteArrayInputStream)
                    av = ((UnsyncByteArrayInputStream)aInput).available();
                  else
                    av = (int)seekable;
                  // Capping at the available count keeps the read from asking for bytes beyond the
                  // end of the input.
                  int   sizeToRead = Math.Min(diff, av);

                  int   read;
                  if (aInput is DocumentInputStream)
                      read = ((DocumentInputStream)aInput).read(aBuffer, iOff, sizeToRead);
                  else if (aInput is StreamNavigator)
                      read = ((StreamNavigator)aInput).read(aBuffer, iOff, sizeToRead);
                  else if(aInput is UnsyncByteArrayInputStream)
                      read = ((UnsyncByteArrayInputStream)aInput).read(aBuffer, iOff, sizeToRead);
                  else
                  	   read = SupportClass.ReadInput(aInput, aBuffer, iOff, sizeToRead);

                  // A partial result is still returned as a count; -1 only signals that nothing at
                  // all was produced.
                  if (read == -1)
                  {
                     if (iWritten > 0)
                         return(iWritten);
                     else
                         return(-1);
                  }

                  iWritten += read;
                  this.m_CurrentOffset += read;
                  iOff += read;
                  // The input held fewer bytes than the gap, so the loop stops. Because
                  // m_CurrentChunk is still set, the tail block below is skipped and the short
                  // count is returned.
                  if (sizeToRead < diff)    // eof
                     break;
              }

              // write out chunk
              int   currChunkEndOffset = this.m_CurrentChunk.m_Offset + this.m_CurrentChunk.m_OriginalSize;
              // The upper bound is inclusive. Once a chunk's original span has been skipped,
              // m_CurrentOffset sits exactly at its end, so a chunk only partly emitted by an
              // earlier call passes this test again and resumes. sizeToSkip is then 0.
              if (this.m_CurrentOffset >= this.m_CurrentChunk.m_Offset &&
                  this.m_CurrentOffset <= currChunkEndOffset)
              {
                  int   toWrite = aSize - iWritten;
                  int   currChunkSize = this.m_CurrentChunk.m_Size;
                  // Output is measured against the chunk's current m_Size, which can differ from
                  // the span it replaces in the input.
                  int   sizeToWrite = Math.Min(
                        (currChunkSize - m_InChunkOffset), toWrite);
                  // This is the part of the chunk's original span not yet passed in the input, so
                  // the replaced bytes are never copied through.
                  int   sizeToSkip = this.m_CurrentChunk.m_Offset +
                         this.m_CurrentChunk.m_OriginalSize - this.m_CurrentOffset;

                  // A chunk with no buffer emits nothing, but its original span is still skipped
                  // below.
                  if (sizeToWrite > 0 && this.m_CurrentChunk.m_Buffer != null)
                  {
                      Array.Copy(
                           this.m_CurrentChunk.m_Buffer, this.m_InChunkOffset,
                           aBuffer, iOff, sizeToWrite);
                      this.m_InChunkOffset += sizeToWrite;

                      iWritten += sizeToWrite;
                      iOff += sizeToWrite;
                  }

                  // Skipping uses the same dispatch by stream type as reading; any other stream
                  // seeks relative to its current position.
                  if (aInput is DocumentInputStream)
                      ((DocumentInputStream)aInput).skip(sizeToSkip);
                  else if (aInput is StreamNavigator)
                      ((StreamNavigator)aInput).skip(sizeToSkip);
                  else if (aInput is UnsyncByteArrayInputStream)
                      ((UnsyncByteArrayInputStream)aInput).skip(sizeToSkip);
                  else
                      aInput.Seek(sizeToSkip, SeekOrigin.Current);
                  
                  this.m_CurrentOffset += sizeToSkip;
              }

              // increment counters for chunk I/O
              if (this.m_InChunkOffset >= this.m_CurrentChunk.m_Size)
              {
                  // The cursor moves on only after every byte the chunk holds has been emitted.
                  this.m_CurrentChunk = this.m_CurrentChunk.m_Next;
                  this.m_InChunkOffset = 0;
              }
          }

          // ORIGINAL READING OF DATA

          // read in remainder from file
          if (this.m_CurrentChunk == null && iWritten < aSize)
          {
              // After the last chunk, the rest of the request comes straight from the input.
              int   sizeToRead = aSize - iWritten;

              long seekable = aInput.Length - aInput.Position;
              int av;
              if (aInput is DocumentInputStream)
                av = ((DocumentInputStream)aInput).available();
              else if (aInput is StreamNavigator)
                av = ((StreamNavigator)aInput).available();
              else if (aInput is UnsyncByteArrayInputStream)
                av = ((UnsyncByteArrayInputStream)aInput).available();
              else
                av = (int)seekable;
              int   diff = Math.Min(sizeToRead, av);

              int   read;
              if (aInput is DocumentInputStream)
                  read = ((DocumentInputStream)aInput).read(aBuffer, iOff, diff);
              else if (aInput is StreamNavigator)
                  read = ((StreamNavigator)aInput).read(aBuffer, iOff, diff);
              else if(aInput is UnsyncByteArrayInputStream)
                  read = ((UnsyncByteArrayInputStream)aInput).read(aBuffer, iOff, diff);
              else
                  read = SupportClass.ReadInput(aInput, aBuffer, iOff, diff);

              if (read == -1)
              {
                  if (iWritten > 0)
                      return(iWritten);
                  else
                      return(-1);
              }

              iWritten += read;
              this.m_CurrentOffset += read;
              iOff += read;
          }

          // This can be less than aSize when the input runs short.
          return(iWritten);
      }

      /// <summary>
      /// Must run before a sequence of write calls. It sets m_CurrentOffset to 0, so the input is
      /// expected to sit at the record's first byte.
      /// </summary>
      protected internal virtual void reset()
      {
          this.m_CurrentOffset = 0;
          this.m_CurrentChunk = this.m_FirstChunk;
          this.m_InChunkOffset = 0;
      }

      // utility methods

      protected static int getRoundedSize(int aSize)
      {
          // return the next multiple of 512 larger than aSize
          return  ((aSize + 512 - 1)
                  / 512)
                  * 512;
      }

      /**
       * Get the chunk which contains the file offset.
       *
       * @param aOffset
       * @return the chunk which contains the supplied file offset
       */
      protected DataChunk getChunkAtOffset(int aOffset)
      {
          // Returns the last chunk whose start is at or below aOffset, or null for an empty list
          // or when the first chunk starts after aOffset. It does not check the chunk's end;
          // callers do. For example, with chunks at 0 and 512, offset 600 yields the second chunk.
          DataChunk  retval = null;

          for (DataChunk curr = this.m_FirstChunk; curr != null && curr.m_Offset <= aOffset; curr = curr.m_Next)
          {
              retval = curr;
          }

          return(retval);
      }

      protected void appendChunk(DataChunk aChunk)
      {
          // The new chunk is linked after the current tail, and it also becomes the head when the
          // list was empty.
          if (this.m_LastChunk != null)
              this.m_LastChunk.m_Next = aChunk;
          this.m_LastChunk = aChunk;
          if (this.m_FirstChunk == null)
              this.m_FirstChunk = this.m_LastChunk;
      }

      /// <summary>
      /// Returns the number of bytes actually stored, which can be less than aSize because short
      /// reads are accepted. A read result of -1 throws instead.
      /// </summary>
      protected int read(Stream aStream, int aSize)
      {
          int  realSize = 0;

          if (this.m_LastChunk != null)
          {
              // Spare capacity is the buffer length minus the bytes the chunk already holds.
              int  avail = this.m_LastChunk.m_Buffer.Length - this.m_LastChunk.m_Size;
              if (avail > 0)
              {
                  int   currSize = this.m_LastChunk.m_Size;
                  int   read;

                  if (aStream is DocumentInputStream)
                      read = ((DocumentInputStream)aStream).read(
                                     this.m_LastChunk.m_Buffer, currSize,
                                     Math.Min(aSize, avail));
                  else if (aStream is StreamNavigator)
                      read = ((StreamNavigator)aStream).read(
                                     this.m_LastChunk.m_Buffer, currSize,
                                     Math.Min(aSize, avail));
                  else if(aStream is UnsyncByteArrayInputStream)
                      read = ((UnsyncByteArrayInputStream)aStream).read(
                                     this.m_LastChunk.m_Buffer, currSize,
                                     Math.Min(aSize, avail));
                  else
                  	   read = SupportClass.ReadInput(aStream,
                                     this.m_LastChunk.m_Buffer, currSize,
                                     Math.Min(aSize, avail));
                  
                  if (read == -1)
                     throw new SAException("Unexpected end of file");

                  // Bytes read from the stream are original content, so the original size and the
                  // current size grow together.
                  this.m_LastChunk.m_OriginalSize += read;
                  this.m_LastChunk.m_Size += read;
                  realSize += read;
                  this.m_CurrentOffset += read;
               }
          }

          // read remaining bytes from file
          if (realSize < aSize)
          {
              int   left = aSize - realSize;

              // The new chunk starts at the current offset, so chunk offsets stay contiguous with
              // what was already read.
              DataChunk  newChunk = new DataChunk(left, this.m_CurrentOffset);

              int   read;
              if (aStream is DocumentInputStream)
                  read = ((DocumentInputStream)aStream).read(newChunk.m_Buffer, 0, aSize-realSize);
              else if (aStream is StreamNavigator)
                  read = ((StreamNavigator)aStream).read(newChunk.m_Buffer, 0, aSize-realSize);
              else if(aStream is UnsyncByteArrayInputStream)
                  read = ((UnsyncByteArrayInputStream)aStream).read(newChunk.m_Buffer, 0, aSize-realSize);
              else
                  read = SupportClass.ReadInput(aStream, newChunk.m_Buffer, 0, aSize-realSize);
              
              if (read == -1)
                 throw new SAException("Unexpected end of file");

              // The chunk records the bytes actually read, not the requested amount.
              newChunk.m_Size = read;
              newChunk.m_OriginalSize = read;

              this.appendChunk(newChunk);

              realSize += read;
              this.m_CurrentOffset += read;
          }

          return(realSize);
      }

      /**
       * Get an unsigned int8 at the specified offset.
       *
       * @param aOffset Offset in the record to get from
       * @return the value of the number in unsigned int8 form
       */
      protected internal int getUnsignedInt8(int aOffset)
      {
          // The same pattern is used by every typed accessor below: find the chunk, require the
          // start offset to lie within its current size, then use the offset relative to the
          // chunk's start; otherwise an SAException is thrown.
          DataChunk  chunk = getChunkAtOffset(aOffset);

          if (chunk != null && (chunk.m_Offset + chunk.m_Size) > aOffset)
          {
              return(UnsignedInt8.getValue(chunk.m_Buffer, (aOffset - chunk.m_Offset)));
          }

          throw new SAException("Offset out of range!");
      }

      /**
       * Get an unsigned int16 at the specified offset.
       *
       * @param aOffset Offset in the record to get from
       * @return the value of the number in unsigned int16 form
       */
      protected internal int getUnsignedInt16(int aOffset)
      {
          DataChunk  chunk = getChunkAtOffset(aOffset);

          if (chunk != null && (chunk.m_Offset + chunk.m_Size) > aOffset)
          {
              return(UnsignedInt16.getValue(chunk.m_Buffer, (aOffset - chunk.m_Offset)));
          }

          throw new SAException("Offset out of range!");
      }

      /**
       * Get an unsigned int32 at the specified offset.
       *
       * @param aOffset Offset in the record to get from
       * @return the value of the number in unsigned int32 form
       */
      protected internal int getUnsignedInt32(int aOffset)
      {
          DataChunk chunk = getChunkAtOffset(aOffset);

          if (chunk != null && (chunk.m_Offset + chunk.m_Size) > aOffset)
          {
              return(
                    UnsignedInt32i.getValue(chunk.m_Buffer, (aOffset - chunk.m_Offset)));
          }

          throw new SAException("Offset out of range!");
      }

      /**
       * Get the raw data from offset for the requested size
       *
       * @param aOffset Offset in the record to get from
       * @param aSize Size of data to get
       * @return the raw data
       */
      protected internal sbyte[] getRawData(int aOffset, int aSize)
      {
          DataChunk  chunk = getChunkAtOffset(aOffset);

          if (chunk != null && (chunk.m_Offset + chunk.m_Size) > aOffset)
          {
              // aSize bytes are copied from the single chunk that holds aOffset.
              sbyte[]  retval = new sbyte[aSize];
              Array.Copy(chunk.m_Buffer,
                               (aOffset - chunk.m_Offset),
                               retval, 0, aSize);
              return(retval);
          }

          throw new SAException("Offset out of range!");
      }

      /**
       * Set or clear a single bit at the specified offset.
       *
       * @param byteOffset
       * @param offsetWithinByte
       * @param bit
       */
      protected void putBit(int byteOffset, int offsetWithinByte, bool bit)
      {
          DataChunk chunk = getChunkAtOffset(byteOffset);

          if (chunk != null && (chunk.m_Offset + chunk.m_Size) > byteOffset)
          {
              // For example, bit 3 gives mask 0x08; setting ORs in 0x08, and clearing ANDs with
              // 0xF7.
              byte mask = (byte) (1 << offsetWithinByte);
              sbyte currVal = chunk.m_Buffer[byteOffset - chunk.m_Offset];

              if (bit)
                  chunk.m_Buffer[byteOffset - chunk.m_Offset] = (sbyte) (currVal | mask);
              else
                  chunk.m_Buffer[byteOffset - chunk.m_Offset] = (sbyte) (currVal & (mask ^ 0xFF));

              return;
          }

          throw new SAException("Offset out of range!");
      }

      protected internal void putUnsignedInt8(int aOffset, int aValue)
      {
          DataChunk chunk = getChunkAtOffset(aOffset);

          if (chunk != null && (chunk.m_Offset + chunk.m_Size) > aOffset)
          {
              UnsignedInt8.putValue(chunk.m_Buffer,
                                    (aOffset - chunk.m_Offset), aValue);
              return;
          }

          throw new SAException("Offset out of range!");
      }

      protected internal void putUnsignedInt16(int aOffset, int aValue)
      {
          DataChunk chunk = getChunkAtOffset(aOffset);

          if (chunk != null && (chunk.m_Offset + chunk.m_Size) > aOffset)
          {
              UnsignedInt16.putValue(chunk.m_Buffer,
                                     (aOffset - chunk.m_Offset), aValue);
              return;
          }

          throw new SAException("Offset out of range!");
      }

      protected internal void putUnsignedInt32(int aOffset, long aValue)
      {
          DataChunk chunk = getChunkAtOffset(aOffset);

          if (chunk != null && (chunk.m_Offset + chunk.m_Size) > aOffset)
          {
              // The cast keeps only the low 32 bits, so a long of 0xFFFFFFFF becomes -1 and is
              // stored as four 0xFF bytes.
              UnsignedInt32i.putValue(chunk.m_Buffer,
                                     (aOffset - chunk.m_Offset), (int) aValue);
              return;
          }

          throw new SAException("Offset out of range!");
      }

      protected internal void putUnsignedInt32(int aOffset, int aValue)
      {
          DataChunk chunk = getChunkAtOffset(aOffset);

          if (chunk != null && (chunk.m_Offset + chunk.m_Size) > aOffset)
          {
              UnsignedInt32i.putValue(chunk.m_Buffer,
                                      (aOffset - chunk.m_Offset), aValue);
              return;
          }

          throw new SAException("Offset out of range!");
      }

      /**
       * Returns the record size for this WordRecord.
       */
      public virtual int getRecSize()
      {
      	   int retval = 0;
          // This sums the bytes each chunk holds now, not their original spans in the input.
          for (DataChunk curr = this.m_FirstChunk; curr != null; curr = curr.m_Next)
          {
              retval += curr.m_Size;
          }
      	   return retval;
      }

      /// <summary>
      /// Write cursor: the chunk currently being emitted, or null once every chunk has been passed.
      /// </summary>
      private DataChunk m_CurrentChunk;
      /// <summary>
      /// Position in the input stream relative to the record's start. It is advanced by both read
      /// and write.
      /// </summary>
      private int m_CurrentOffset;
      /// <summary>
      /// Head of the chunk list. Subclasses read the first chunk's buffer directly.
      /// </summary>
      protected internal DataChunk m_FirstChunk;
      /// <summary>
      /// Number of the current chunk's bytes already emitted by write.
      /// </summary>
      private int m_InChunkOffset;
      /// <summary>
      /// Tail of the chunk list; read fills it and appendChunk extends it.
      /// </summary>
      private DataChunk m_LastChunk;

      /// <summary>
      /// Exposes the shared input position to subclasses without letting them change it.
      /// </summary>
      protected int CurrentOffset
      {
          get
          {
              return this.m_CurrentOffset;
          }

      }
   }
}
