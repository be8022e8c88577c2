/*
 * Wraps a CLX record held in WordRecord chunks and reads its piece table in place, by index. read
 * skips the GRPPRL entries and records where the CP array and the 8-byte descriptors start. The
 * accessors compute positions from those offsets, so read must succeed before any of them is used.
 * BuildableRecordCLX also builds its output as one of these records.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
	using System;
	using System.IO;
	using System.Text;

	internal sealed class WordRecordCLX : WordRecord
	{ 
		private const int CLXT_GRPPRL			=	1;
		private const int CLXT_PIECE			=	2;
		private const int PIECE_DESCRIPTOR_SIZE	=	8;
		private readonly int m_Size;
		private int m_DescriptorsOffset;
		private int m_NumPieces;
		private int m_PieceTableOffset;
		/// <summary>
		/// Shared instance that getPieceDescriptor refills on every call, so a returned descriptor
		/// is overwritten by the next call.
		/// </summary>
		private readonly PieceDescriptor m_PieceDescriptor = new PieceDescriptor();

		internal WordRecordCLX(int vClxRecordSize) : base(vClxRecordSize)
		{
			m_Size = vClxRecordSize;
		}

		internal WordRecordCLX(int vClxRecordSize, Stream aStream, int aStreamOffset) : base(vClxRecordSize)
		{
			m_Size = vClxRecordSize;
			aStream.Position = aStreamOffset; 
			read(aStream);
		}

		public int NumPieces { get { return m_NumPieces; } }

		internal int read(Stream aStream)
		{
			// Parsing runs only when the whole record was read; otherwise the offsets stay zero.
			int tBytesRead = base.read(aStream, m_Size);
			if (tBytesRead == m_Size)
			{
				int tOffset = 0;
				while (tOffset < m_Size && getUnsignedInt8(tOffset) == CLXT_GRPPRL)		// Skip GRPPL's
				{
					tOffset++;
					if (tOffset + 2 > m_Size)
						throw (new SAException("CLX record is corrupted"));
					int tSize = 0;
					tSize = getUnsignedInt16(tOffset);
					tOffset += 2;
					tOffset += tSize;
				}

				if (tOffset >= m_Size)
					throw (new SAException("CLX record is corrupted"));

				if (getUnsignedInt8(tOffset) == CLXT_PIECE)		// Returning to our regularly-scheduled programming...
				{
					tOffset++;
					if (tOffset + 4 > m_Size)
						throw (new SAException("CLX record is corrupted"));
					long tSize = getUnsignedInt32(tOffset);
					// The plex must fit in the bytes after its 4-byte size field.
					if (tSize < 0 || tSize > m_Size - (tOffset + 4))
						throw (new SAException("Piece table size exceeds the CLX record"));

					m_PieceTableOffset = tOffset + 4;
					// E.g. a 40-byte plex gives (40-4)/12 = 3 pieces and 4 CPs filling 16 bytes,
					// so the descriptors start 16 bytes after the plex start.
					m_NumPieces = (int) (tSize - 4) / (3 * 4);  // Each CP is 4 bytes, each PCD is 8 bytes
					m_DescriptorsOffset = m_PieceTableOffset + 4 * (m_NumPieces + 1);
				}
			}
			return tBytesRead;
		}

		internal long getPieceCP(int aPieceIndex)
		{
			// Index m_NumPieces is allowed and returns the end CP of the last piece.
			if ((aPieceIndex >= 0) && (aPieceIndex < m_NumPieces + 1))
				return getUnsignedInt32(m_PieceTableOffset + 4 * aPieceIndex);

			throw (new SAException("Piece index is invalid, or piece table is corrupted"));
		}

		internal void putPieceCP(int aPieceIndex, long aCP)
		{
			if ((aPieceIndex >= 0) && (aPieceIndex < m_NumPieces + 1))
				putUnsignedInt32(m_PieceTableOffset + 4 * aPieceIndex, aCP);
			else
				throw (new SAException("Piece index is invalid, or piece table is corrupted"));
		}

		/// <summary>
		/// Byte length of a piece in the file: its CP span, doubled for Unicode pieces.
		/// </summary>
		internal long getPieceByteSize(int aPieceIndex)
		{
			if ((aPieceIndex >= 0) && (aPieceIndex < m_NumPieces))
			{
				long tStart = getPieceCP(aPieceIndex), tEnd = getPieceCP(aPieceIndex + 1);
				long tLength = tEnd - tStart;

				if (getPieceDescriptor(aPieceIndex).Unicode)
					return tLength << 1;
				return tLength;
			}
			throw (new SAException("Piece index is invalid, or piece table is corrupted"));
		}

		internal PieceDescriptor getPieceDescriptor(int aPieceIndex)
		{
			if ((aPieceIndex >= 0) && (aPieceIndex < m_NumPieces))
			{
				int tOffset = m_DescriptorsOffset + aPieceIndex * PIECE_DESCRIPTOR_SIZE;
				// The descriptor is decoded from the chunk that holds it, at an offset relative to
				// that chunk.
				DataChunk tItem = getChunkAtOffset(tOffset);
				if (tItem != null)
				{
					m_PieceDescriptor.read(tItem.m_Buffer, tOffset - tItem.m_Offset);
					return (m_PieceDescriptor);
				}
			}
			throw (new SAException("Piece index is invalid, or piece table is corrupted: " + Convert.ToString(aPieceIndex)));
		}

		internal void putPieceDescriptor(int aPieceIndex, PieceDescriptor aDescriptor)
		{
		}

		/// <summary>
		/// Recomputes the piece table offsets and stores them in the same fields read sets; any
		/// exception is returned as text.
		/// </summary>
		public override string ToString()
		{
			try
			{
				var tSB = new StringBuilder("RecordCLX");
				int tOffset = 0;

				int tSize;
				while (tOffset < m_Size && getUnsignedInt8(tOffset) == CLXT_GRPPRL)
				{
					tSB.Append("\nGRPPL size: ");
					tSize = 0;
					tOffset++;
					tSize = getUnsignedInt16(tOffset);
					tSB.Append(Convert.ToString(tSize));
					tOffset += 2;
					tOffset += tSize;
				}

				tSB.Append("\nNumber of Pieces: ");
				tOffset++;
				long tPCLXSize = getUnsignedInt32(tOffset);

				m_PieceTableOffset = tOffset + 4;
				m_NumPieces = (int) (tPCLXSize - 4) / (3 * 4);  // Each CP is 4 bytes, each PCD is 8 bytes
				m_DescriptorsOffset = m_PieceTableOffset + 4 * (m_NumPieces + 1);

				tSB.Append(Convert.ToString(m_NumPieces));
				tSB.Append("\n--------\n");
				if (m_NumPieces < 1)
					return tSB.ToString();
				for (int i = 0; i < m_NumPieces; ++i)
				{
					PieceDescriptor tPieceDescriptor = getPieceDescriptor(i);

					tSB.Append("Piece Descriptor: ");
					tSB.Append("CP: 0x");
					tSB.Append(Convert.ToString(getPieceCP(i), 16));
					tSB.Append("\tOffset: 0x");
					tSB.Append(Convert.ToString(tPieceDescriptor.Offset, 16));
					if (tPieceDescriptor.Unicode)
						tSB.Append("\tUnicode");
					else
						tSB.Append("\tASCII");
					tSB.Append("\n");
				}
				tSB.Append("Final CP: 0x");
				tSB.Append(Convert.ToString(getPieceCP(m_NumPieces), 16));
				tSB.Append("\n--------\n");

				return tSB.ToString();
			}
			catch (Exception tEx)
			{
				return "Exception occured: " + tEx.Message;
			}
		}
	}
}
