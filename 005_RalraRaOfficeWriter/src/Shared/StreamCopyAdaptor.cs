using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace RalraRa.OfficeWriter.Shared
{
	/// <summary>
	/// Utility class for reading through a stream with an intermediate buffer.
	/// It uses an intermediate buffer whose size is given by the client (see the SMALL, MEDIUM and LARGE sizes).
	/// It estimates the available size and reads data from the stream depending on the estimation and size of the buffer.
	/// NOTE: this class is NOT thread safe
	/// </summary>
	internal sealed class StreamCopyAdaptor
	{
		/// <summary>
		/// Small-size buffer - 1/2K
		/// </summary>
		public const int SMALL = 512;
		/// <summary>
		/// Medium-size buffer - 2K
		/// </summary>
		public const int MEDIUM = 2048;
		/// <summary>
		/// Large-sized buffer - 4K
		/// </summary>
		public const int LARGE = 4096;
		/// <summary>
		/// Reused across every copyStream call, so one instance must not copy two streams at the
		/// same time.
		/// </summary>
		private readonly sbyte[] m_Buffer;

		/// <summary>
		/// The size should be one of SMALL, MEDIUM or LARGE. A size of zero makes every read ask
		/// for zero bytes.
		/// </summary>
		public StreamCopyAdaptor(int aBufferSize)
		{
			m_Buffer = new sbyte[aBufferSize];
		}

		/// <summary>
		/// Copies at most aSize bytes and returns how many were consumed. The loop stops early once
		/// a read returns fewer bytes than asked for, or none.
		/// </summary>
		public long copyStream(Stream aInput, Stream aOutput, long aSize)
		{
			long originalSize;
			originalSize = aSize;
			bool eosReached; // end of stream reached

			eosReached=false;
			while ((aSize > 0) && (!eosReached))
			{
				int availSize;
				// The read is capped by the estimated available count. If that estimate is zero,
				// the read asks for zero bytes, gets zero back, and the loop stops.
				availSize = (int)StreamSupportClass.Available_BDUN(aInput);

				int bufferAvailSize;
				// available size for the buffer
				bufferAvailSize = Math.Min(m_Buffer.Length, availSize);

				// Example: with aSize 300 and a 512-byte buffer full of data, only 300 bytes are
				// requested, so the copy never goes past aSize.
				if (bufferAvailSize > aSize) 
					// the remaining size is the limiting factor
					bufferAvailSize = (int)aSize;

                int readSize;
				// The bytes land in m_Buffer and are written on to aOutput.
				readSize = SupportClass.ReadInput(aInput, m_Buffer, 0, bufferAvailSize);
				if (readSize > 0)
					aOutput.Write(SupportClass.ToByteArray(m_Buffer), 0, readSize);

                if (readSize < bufferAvailSize || readSize == 0) // mark to stop flag if we read fewer bytes than we expect, or none
				{
					eosReached=true;
				}
				
				aSize -= readSize;
			}

			return (originalSize - aSize);
		}
	}
}
