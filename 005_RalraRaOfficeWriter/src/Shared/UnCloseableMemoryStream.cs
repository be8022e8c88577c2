using System;
using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// A memory stream that is not closable.  This class does not
    /// actually close the underlying memory stream, but rather creates
    /// an illusion that it has.  This illusion can be bypassed by
    /// the use of the unclose() method.  This class is intended to
    /// wrap an underlying memory stream and is not a replacement
    /// memory stream itself.
    /// </summary>
	internal class UnCloseableMemoryStream : Stream
	{
		private readonly MemoryStream internalStream;
		private bool closed = false;
	
		public UnCloseableMemoryStream(MemoryStream internalStream)
		{
			if(internalStream == null)
			{
                throw new ArgumentNullException("internalStream");
			}
			this.internalStream = internalStream;
		}

        public override bool CanRead
        {
            // After Close every capability reports false, but the underlying MemoryStream stays
            // open.
            get { return this.internalStream.CanRead && !this.closed; }
        }

        public override bool CanSeek
        {
            get { return this.internalStream.CanSeek && !this.closed; }
        }

        public override bool CanWrite
        {
            get { return this.internalStream.CanWrite && !this.closed; }
        }

        public override long Length
        {
            get
            {
                if (closed)
                {
                    throw new ObjectDisposedException("Stream has been closed.");
                }
                return internalStream.Length;
            }
        }

        public override long Position
        {
            get
            {
                if (closed)
                {
                    throw new ObjectDisposedException("Stream has been closed.");
                }
                return this.internalStream.Position;
            }
            set
            {
                if (closed)
                {
                    throw new ObjectDisposedException("Stream has been closed.");
                }
                this.internalStream.Position = value;
            }
        }

		/// <summary> Revokes the closing illusion by opening the stream up.</summary>
		virtual public void UnClose()
		{
			// Reopens the wrapper so the same buffer can be used again after Close.
			closed = false;
		}

        public override  void Flush()
        {
            if (closed)
            {
                throw new System.ObjectDisposedException("Stream has been closed.");
            }
            internalStream.Flush();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            if (closed)
            {
                throw new System.ObjectDisposedException("Stream has been closed.");
            }
            return internalStream.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            if (closed)
            {
                throw new System.ObjectDisposedException("Stream has been closed.");
            }
            internalStream.SetLength(value);
        }
       
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (closed)
            {
                throw new System.ObjectDisposedException("Stream has been closed.");
            }
            return internalStream.Read(buffer, offset, count);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (closed)
            {
                throw new System.ObjectDisposedException("Stream has been closed.");
            }
            internalStream.Write(buffer, offset, count);
        }
		
		virtual public void WriteTo(Stream stream)
		{
			// Works even after Close, because this method has no closed check.
			internalStream.WriteTo(stream);
		}

		public override void Close()
		{
			// Only marks the wrapper as closed; the wrapped stream is not disposed.
			closed = true;
		}
	}
}
