using System;
using System.IO;

namespace RalraRa.OfficeWriter.Shared
{

    /// <summary> This class provides a OutputStream for writing a DocumentEntry or
    /// DocumentProperty. Once the client program is done writing the
    /// document, it should be closed.
    /// </summary>
    internal class DocumentOutputStream: Stream
    {
        private Stream stream;
        private int limit;
        private int written;

        /// <summary> Constructor DocumentOutputStream
        /// 
        /// </summary>
        /// <param name="stream">the OutputStream to which the stream will be
        /// written
        /// </param>
        internal DocumentOutputStream(Stream stream, int limit)
        {
            this.stream = stream;
            this.limit = limit;
            written = 0;
        }

        public override void WriteByte(byte b)
        {
            limitCheck(1);
            stream.WriteByte(b);
        }

        public void write(sbyte[] b)
        {
            // Goes through Write, so the limit check applies here too.
            Write(SupportClass.ToByteArray(b), 0, b.Length);
        }

        public override void Write(byte[] b, int off, int len)
        {
            // The limit is checked and the byte count recorded before the write, so a write that
            // would pass the limit throws without writing any bytes.
            limitCheck(len);
            stream.Write(b, off, len);
        }

        public override void Flush()
        {
            stream.Flush();
        }

        /// <summary> Does not close the parent stream. Other DocumentEntries may be
        /// being written so this just allows us to clean up and make sure
        /// no one can write more than they said they would.
        /// </summary>
        public override void Close()
        {
            // have to ignore since others may be writing
            // still
        }

        /// <summary> Utility method to generate the filler bytes and to write the
        /// leftovers from DocumentManager.
        /// 
        /// </summary>
        /// <param name="totalLimit">the at    total limit of the doc stream -- we write to this
        /// point	   </param>
        /// <param name="fill">the byte with which to fill the remaining. The entire
        /// thing should always be 512 bytes since we can only write blocks.
        /// </param>

        internal virtual void writeFiller(int totalLimit, sbyte fill)
        {
            // Pads from the bytes already written up to totalLimit; nothing is written if the
            // limit has already been reached. The filler skips limitCheck and is not added to
            // written.
            if (totalLimit > written)
            {
                sbyte[] filler = new sbyte[totalLimit - written];

                for (int j = 0; j < filler.Length; j++)
                {
                    filler[j] = fill;
                }

                if (stream is DocumentOutputStream)
                {
                    ((DocumentOutputStream)stream).write(filler);
                }
                else if (stream is UnsyncByteArrayOutputStream)
                {
                    ((UnsyncByteArrayOutputStream)stream).write(filler);
                }
                else
                {
                    sbyte[] buffer = filler;
                    stream.Write(SupportClass.ToByteArray(buffer), 0, buffer.Length);
                }
            }
        }

        /// <summary>
        /// Throws IOException when the running total would go past the limit given at construction.
        /// For example, with a limit of 512 and 500 bytes written, a 13-byte write fails.
        /// </summary>
        private void limitCheck(int toBeWritten)
        {
            if ((written + toBeWritten) > limit)
            {
                throw new IOException("tried to write too much data");
            }
            written += toBeWritten;
        }

        public override long Seek(long offset, System.IO.SeekOrigin origin)
        {
            throw new System.NotSupportedException("DocumentOutputStream does not support Seek");
        }

        public override void SetLength(long value)
        {
            throw new System.NotSupportedException("DocumentOutputStream does not support SetLength");
        }

        //For this stream, this method should never be called.
        public override int Read(byte[] buffer, int offset, int count)
        {
            // The stream is write-only (CanRead is false), so this returns 0 and reads nothing.
            return 0;
        }

        //Getting/Setting not supported on DocumentOutput Streams
        #region Overrides of stream
        public override bool CanRead
        {
            get
            {
                return false;
            }
        }

        public override bool CanSeek
        {
            get
            {
                return false;
            }
        }

        public override bool CanWrite
        {
            get
            {
                return true;
            }
        }

        public override long Length
        {
            get
            {
                throw new System.NotSupportedException("DocumentOutputStream does not support Length");
            }
        }


        public override long Position
        {
            get
            {
                throw new System.NotSupportedException("DocumentOutputStream does not support Position");
            }
            // Setting the position is silently ignored, while reading it throws.
            set
            {
                ;
            }
        }
        #endregion
    }
}
