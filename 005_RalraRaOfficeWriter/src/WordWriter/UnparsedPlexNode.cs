/*
 * Keeps one plex struct as raw bytes of a fixed size, for plexes whose struct layout is not
 * parsed. Reads and writes copy exactly the buffer length, so a plex using it round-trips its
 * structs byte for byte. Size reports that length to the readers that advance by it.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
	using System;
	using System.IO;
	using System.Text;
	using RalraRa.OfficeWriter.Shared;

	internal sealed class UnparsedPlexNode : PlexNode, DocumentType
	{
		private readonly   sbyte[] m_Buffer;

		public UnparsedPlexNode(int aSize) { m_Buffer = new sbyte[aSize]; } 
		// Note: the argument "aSize" is a *specification* not instance member.

		public int Size
		{
			get
			{
				if (m_Buffer == null)
					return 0;
				return m_Buffer.Length;
			}
		}

		public override String toHexString()
		{
			return SAHexDump.toHex(m_Buffer);
		}
		public int read(Stream aStream)
		{
			if (aStream is DocumentInputStream)
				return ((DocumentInputStream)aStream).read(m_Buffer);
			if (aStream is StreamNavigator)
				return ((StreamNavigator)aStream).read(m_Buffer);
			if (aStream is UnsyncByteArrayInputStream)
				return ((UnsyncByteArrayInputStream)aStream).read(m_Buffer);
			return SupportClass.ReadInput(aStream, m_Buffer, 0, m_Buffer.Length);
		}
		/// <summary>
		/// Copies m_Buffer.Length bytes starting at aOffset, so aBuffer must hold that many.
		/// </summary>
		public int read(sbyte[] aBuffer, int aOffset)
		{
			Array.Copy(aBuffer, aOffset, m_Buffer, 0, m_Buffer.Length);
			return m_Buffer.Length;
		}
		public void write(sbyte[] aBuffer, int aOffset)
		{
			Array.Copy(m_Buffer, 0, aBuffer, aOffset, m_Buffer.Length);
		}
		public void write(Stream aStream)
		{
			if (aStream is DocumentOutputStream)
			{
				((DocumentOutputStream)aStream).write(m_Buffer);
				return;
			}
			if (aStream is UnsyncByteArrayOutputStream)
			{
				((UnsyncByteArrayOutputStream)aStream).write(m_Buffer);
				return;
			}
			sbyte[] tData = m_Buffer;
			aStream.Write(SupportClass.ToByteArray(tData), 0, tData.Length);
		}

		public override String ToString()
		{
			var tSB = new StringBuilder("Unparsed PlexNode\nBuffer: ");
			tSB.Append(SAHexDump.toHex(m_Buffer));
			return tSB.ToString();
		}


	}
}
