/*
 * Holds one 8-byte piece entry: a 2-byte options word, a 4-byte file offset word and a 2-byte PRM,
 * read and written in that order. Bit 0x40000000 of the offset word marks a non-Unicode piece,
 * whose byte offset is stored shifted left by one; Offset and Unicode hide that encoding. Pieces
 * built for new text set ReplacingField and start with zero options and PRM, which add then copies
 * from the piece they split.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
	using System;
	using System.IO;
	using System.Text;
	using RalraRa.OfficeWriter.Shared;



	internal sealed class PieceDescriptor : PlexNode, DocumentType
	{
		public const int SIZE = 8; 

		// FCcomp = FC (Unsigned 30-bit number) with fCompressed bit appended
		private       int      m_Options;
		/// <summary>
		/// Raw offset word as stored on disk, encoding included.
		/// </summary>
		private       int      m_PieceOffset;
		private		  bool     m_IsPieceReplacingField = false;
		private       int      m_PRM; // Short.

		public PieceDescriptor(){}

		public PieceDescriptor(int aOriginalCP, int aLength, bool isUnicode, int aOffset, int aOptions, int aPRM)
			:base(aOriginalCP, aLength)
		{ 
			m_Options = aOptions; 
			m_PieceOffset = aOffset; 
			m_PRM = aPRM;
			// Set after the raw offset so the Unicode setter can encode it: a plain offset has the
			// flag clear and reads as Unicode, so asking for non-Unicode shifts it left and sets
			// the flag.
			Unicode = isUnicode;
        }

		public PieceDescriptor(int aOriginalCP, int aLength, bool isUnicode, int aOffset)
			:base(aOriginalCP, aLength)
		{
			m_PieceOffset = aOffset;
			// Same encoding step as in the other constructor.
			Unicode = isUnicode;
			m_IsPieceReplacingField = true;
		}

		public bool ReplacingField { get { return m_IsPieceReplacingField; } }
		
		/// <summary>
		/// For a non-Unicode piece the raw word is decoded by masking off the flag and halving:
		/// 0x40000200 gives 0x100, and setting 0x100 on a non-Unicode piece stores 0x40000200.
		/// </summary>
		internal int Offset
		{
			get
			{
				if ((m_PieceOffset & 0x40000000) == 0)
					return m_PieceOffset;
				return (m_PieceOffset & 0x2FFFFFFF) >> 1;
			}
			set
			{
				if (Unicode)
				{
					m_PieceOffset = value
					              & 0x2FFFFFFF; //Note: count one clear bit as the count for this bit type is the reverse
					return;
				}
				m_PieceOffset = ((value & 0x1FFFFFFF) << 1) | 0x40000000;
			}
		}
		internal bool Unicode
		{
			get { return ((m_PieceOffset & 0x40000000) == 0); }
			set
			{
				// Only a change of mode re-encodes the raw word.
				if (Unicode ^ value)
				{
					if (value)
					{
						m_PieceOffset &=
							~0x40000000; //Note: count one clear bit as the count for this bit type is the reverse
						m_PieceOffset >>= 1;
					}
					else
					{
						m_PieceOffset <<= 1;
						m_PieceOffset |= 0x40000000;
					}
				} // If no change is needed, return
			}
		}
		internal int  Options { get { return m_Options; } set { m_Options = value; }}
		internal int  PRM {get { return m_PRM;    }     set { m_PRM = value; }}

		public int Size { get { return SIZE; } }


		public int read(sbyte[] aBuffer, int aOffset)
		{
			int tOffset = aOffset;
			m_Options = UnsignedInt16.getValue(aBuffer, tOffset);
			tOffset += 2;
			m_PieceOffset = UnsignedInt32i.getValue(aBuffer, tOffset);
			tOffset += 4;
			m_PRM = UnsignedInt16.getValue(aBuffer, tOffset);
			tOffset += 2;
			return tOffset - aOffset;
		}
		/// <summary>
		/// Reads SIZE bytes from the stream, then decodes them as the buffer overload does.
		/// </summary>
		public int read(Stream aStream)
		{
			var aBuffer = new sbyte[SIZE];
			if (aStream is DocumentInputStream)
				((DocumentInputStream) aStream).read(aBuffer);
			else if (aStream is StreamNavigator)
				((StreamNavigator) aStream).read(aBuffer);
			else if (aStream is UnsyncByteArrayInputStream)
				((UnsyncByteArrayInputStream) aStream).read(aBuffer);
			else
                SupportClass.ReadInput(aStream, aBuffer, 0, aBuffer.Length);
			return read(aBuffer, 0);
		}
		public void write(sbyte[] aBuffer, int aOffset)
		{
			int tOffset = aOffset;
			UnsignedInt16.putValue(aBuffer, tOffset, m_Options);
			tOffset += 2;
			UnsignedInt32i.putValue(aBuffer, tOffset, m_PieceOffset);
			tOffset += 4;
			UnsignedInt16.putValue(aBuffer, tOffset, m_PRM);
		}
		public void write(Stream aStream)
		{
			var aBuffer = new sbyte[SIZE];
			write(aBuffer, 0);
			sbyte[] tData = aBuffer;
			aStream.Write(SupportClass.ToByteArray(tData), 0, tData.Length);
		}

		public override String toHexString()
		{
			var tSB = new StringBuilder("Piece Descriptor: ");
			tSB.Append("CP: 0x");
			tSB.Append(Convert.ToString(m_OriginalCP, 16));
			tSB.Append("\tOffset: 0x");
			tSB.Append(Convert.ToString(Offset, 16));
			if (Unicode)
				tSB.Append("\tUnicode");
			else
				tSB.Append("\tASCII");
			return tSB.ToString();
		}

		/// <summary>
		/// Adds twice the count to the raw word. For a Unicode piece that is aCPIncrement two-byte
		/// characters; for a non-Unicode piece it is aCPIncrement bytes after the halving. Either
		/// way the offset moves by that many characters.
		/// </summary>
		internal void incrementOffset(int aCPIncrement)
		{
			m_PieceOffset += (aCPIncrement << 1);
		}


	}
}
