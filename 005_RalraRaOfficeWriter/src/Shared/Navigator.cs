/*
 * Holds a whole input stream in a FragmentedMemoryStream and exposes it as a read-only, seekable
 * Stream. Reading, seeking and position changes all go straight to that memory copy, so a caller
 * can read ahead and then seek back. The sbyte Read overloads report the end of data as -1, while
 * the byte overload returns the underlying count.
 */
using System;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Sometimes we need to look ahead and put back. This class keeps the contents of a Stream fully in memory, allowing navigation backwards and forwards
    /// </summary>
    internal sealed class Navigator : System.IO.Stream
    {
        public const int SMALL = 32;
        public const int MEDIUM = 128;
        public const int LARGE = 32768;

        private readonly FragmentedMemoryStream memoryStream;

        public Navigator(System.IO.Stream aIStream, int aDefaultBufferSize)
        {
            memoryStream = new FragmentedMemoryStream(aDefaultBufferSize, aIStream);
            // Rewinds after the copy, so the first read returns the first byte of the input.
            memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
        }

        /// <summary>
        /// End of stream is reported as -1, as Stream.ReadByte does.
        /// </summary>
        public override int ReadByte()
        {
            byte[] b = new byte[1];
            // This calls the byte[] override, which returns 0 at the end rather than -1, so the
            // check uses <= 0.
            if (Read(b, 0, 1) <= 0)
                return -1;
           
            return (int)b[0];
        }
        public int Read(sbyte[] aBuf, int aOffset, int aLen)
        {
            int returnVal = memoryStream.Read(aBuf, aOffset, aLen);
            // Turns the 0 that signals end of data into -1. Callers of this overload loop until
            // the result is negative, not zero.
            if (returnVal == 0)
                returnVal = -1;
            return returnVal;
        }
        public int Read(sbyte[] aBuffer)
        {
            return Read(aBuffer, 0, aBuffer.Length);
        }
		/// <summary>
		/// Passes aVal and aSizeToReplace straight to the memory copy. Its exact effect is defined
		/// there.
		/// </summary>
		public void Replace(sbyte[] aVal, int aSizeToReplace)
		{
			memoryStream.Replace(aVal, aSizeToReplace);
		}
        public int available()
        {
            // Gives the bytes left from the current position to the end. It is cast to int, so it
            // assumes the remainder fits.
            return (int)(memoryStream.Length - memoryStream.Position);
        }

        public override void Close()
        {
            memoryStream.Close();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            // Writing is refused, so data can only enter through the constructor's copy.
            throw new NotSupportedException("Navigator cannot be written to");
        }

        public override int Read(byte[] buffer, int offset, int count)
        {

            return memoryStream.Read(buffer, offset, count);
        }
        public override void SetLength(long value)
        {
            throw new NotSupportedException("The length cannot be set");
        }
        public override long Seek(long offset, System.IO.SeekOrigin origin)
        {
            return memoryStream.Seek(offset, origin);
        }

        public override void Flush()
        {
            memoryStream.Flush();
        }

        public override bool CanRead
        {
            get
            {
                return memoryStream.CanRead;
            }
        }
        public override bool CanSeek
        {
            get
            {
                return memoryStream.CanSeek;
            }
        }
        public override bool CanWrite
        {
            get
            {
                return memoryStream.CanWrite;
            }
        }
        public override long Length
        {
            get
            {
                return memoryStream.Length;
            }
        }

        public override long Position
        {
            get
            {
                return memoryStream.Position;
            }
            set
            {
                memoryStream.Position = value;
            }
        }
    }
}
