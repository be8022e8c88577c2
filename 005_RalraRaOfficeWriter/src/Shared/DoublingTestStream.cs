using System.IO;

namespace RalraRa.OfficeWriter.Shared
{
	/// <summary>
	/// A stream that doubles itself to another stream.
	/// </summary>
	internal class DoublingTestStream : Stream
	{
		private Stream streamone, streamtwo;

		/// <summary>
		/// Sets up the stream, with a reference to each of the underlying streams.
		/// </summary>
		/// <param name="one">Primary stream</param>
		/// <param name="two">Secondary stream, whose results Read and Seek return</param>
		public DoublingTestStream(Stream one, Stream two)
		{
			streamone = one;
			streamtwo = two;
		}

		public override void Flush()
		{
			streamone.Flush();
			streamtwo.Flush();
		}

		/// <summary>
		/// Both streams seek the same way, but only the secondary stream's resulting position is
		/// returned.
		/// </summary>
		public override long Seek(long offset, SeekOrigin origin)
		{
			streamone.Seek(offset, origin);
			return streamtwo.Seek(offset, origin);
		}

		public override void SetLength(long value)
		{
			streamone.SetLength(value);
			streamtwo.SetLength(value);
		}

		/// <summary>
		/// Both streams read into the same buffer, so the secondary stream's bytes overwrite the
		/// primary's; the count returned is the secondary's.
		/// </summary>
		public override int Read(byte[] buffer, int offset, int count)
		{
			streamone.Read(buffer, offset, count);
			return streamtwo.Read(buffer, offset, count);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			streamone.Write(buffer, offset, count);
			streamtwo.Write(buffer, offset, count);
		}

		public override bool CanRead
		{
			get
			{
				// The primary stream is queried and its answer ignored; capability reports follow
				// the secondary stream only.
				bool b = streamone.CanRead;
				return streamtwo.CanRead;
			}
		}

		public override bool CanSeek
		{
			get
			{
				bool b = streamone.CanSeek;
				return streamtwo.CanSeek;
			}
		}

		public override bool CanWrite
		{
			get
			{
				bool b = streamone.CanWrite;
				return streamtwo.CanWrite;
			}
		}

		public override long Length
		{
			get
			{
				long l = streamone.Length;
				return streamtwo.Length;
			}
		}

		public override long Position
		{
			get
			{
				// Position reports the secondary stream; setting it moves both, so they stay
				// aligned only while both accept the value.
				long l = streamone.Position;
				return streamtwo.Position;
			}
			set
			{
				streamone.Position = value;
				streamtwo.Position = value;
			}
		}
	}
}
