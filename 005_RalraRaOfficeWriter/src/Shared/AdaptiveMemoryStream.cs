/*
 * Every Stream member forwards to whichever backing stream is live, and exactly one of the two
 * fields is non-null at a time. Only Write moves data from the MemoryStream into a
 * NonContiguousMemoryStream, once a write would reach half that stream's block size. The content
 * and position are kept across the switch, and the switch is one-way, so all later calls go to the
 * large stream.
 */
using System;
using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
	/// <summary>
	/// A Memory stream that starts as a MemoryStream, but if the stream ever gets too big, it
	/// switches to using a NonContiguousMemoryStream internally. Thus it is memory-efficient for small streams,
	/// but can handle large streams.
	/// </summary>
	internal class AdaptiveMemoryStream : Stream
	{
		/// <summary>
		/// Null until the first large write; once set, it stays the live stream.
		/// </summary>
		private NonContiguousMemoryStream largeStream;
		private MemoryStream smallStream;

		public AdaptiveMemoryStream()
		{
			smallStream = new MemoryStream();
			largeStream = null;
		}

		public override bool CanRead
		{
			get
			{
				if (smallStream != null)
					return smallStream.CanRead;
				else
					return largeStream.CanRead;
			}
		}

		public override bool CanSeek
		{
			get
			{
				if (smallStream != null)
					return smallStream.CanSeek;
				else
					return largeStream.CanSeek;
			}
		}

		public override bool CanWrite
		{
			get
			{
				if (smallStream != null)
					return smallStream.CanWrite;
				else
					return largeStream.CanWrite;
			}
		}

		public override long Length
		{
			get
			{
				if (smallStream != null)
					return smallStream.Length;
				else
					return largeStream.Length;
			}
		}

		public override long Position
		{
			get
			{
				if (smallStream != null)
					return smallStream.Position;
				else
					return largeStream.Position;
			}

			set
			{
				if (smallStream != null)
					smallStream.Position = value;
				else
					largeStream.Position = value;
			}
		}

		public override void Flush()
		{
			if (smallStream != null)
				smallStream.Flush();
			else
				largeStream.Flush();
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			if (smallStream != null)
				return smallStream.Seek(offset, origin);
			else
				return largeStream.Seek(offset, origin);
		}

		/// <summary>
		/// After the switch this throws NotSupportedException, because the large stream rejects
		/// SetLength.
		/// </summary>
		public override void SetLength(long value)
		{
			if (smallStream != null)
				smallStream.SetLength(value);
			else
				largeStream.SetLength(value);
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (smallStream != null)
				return smallStream.Read(buffer, offset, count);
			else
				return largeStream.Read(buffer, offset, count);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			// With a 4 MiB block size the limit is 2,097,152 bytes. At Position 2,000,000, a
			// 97,152-byte write sums exactly to it and triggers the switch before any bytes are
			// written.
			if (smallStream != null && Position + count >= NonContiguousMemoryStream.blockSize / 2)
			{
				largeStream = new NonContiguousMemoryStream();
				long oldPosition = smallStream.Position;
				// CopyStream reads from the current position until Read returns 0, so without
				// rewinding only the bytes after the position would be copied.
				smallStream.Seek(0, SeekOrigin.Begin);
				RalraRa.OfficeWriter.Shared.SupportClass.CopyStream(smallStream, largeStream);
				// Restoring the old offset makes the pending write land where it would have landed
				// in the small stream.
				largeStream.Seek(oldPosition, SeekOrigin.Begin);
				smallStream = null;
			}
			if (smallStream != null)
				smallStream.Write(buffer, offset, count);
			else
				largeStream.Write(buffer, offset, count);
		}

		// Write the contents of this stream to the supplied stream
		public void WriteTo(Stream stream)
		{
			if (smallStream != null)
				smallStream.WriteTo(stream);
			else
				largeStream.WriteTo(stream);
		}
	}
}
