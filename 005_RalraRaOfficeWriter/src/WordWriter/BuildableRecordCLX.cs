/*
 * Loads a CLX record, keeps the bytes before its piece table as they are, and parses the piece
 * table into PieceDescriptor nodes. The piece list is then rewritten as replacement text is added
 * to a string table. Through stringTableUpdate it receives each new run of text, splits it into
 * pieces of at most 512 bytes, and splices each one into the list with add, which cuts the
 * original pieces around the replaced CP range. toArray sets each piece's CP correction.
 * buildWordRecordCLX writes the prefix, the piece table header and the rebuilt plex into a new
 * WordRecordCLX sized from RecSize.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Text;
	using RalraRa.OfficeWriter.Shared;

	internal sealed class BuildableRecordCLX : BuildablePLexCPs, StringTableEventListener
	{
		private const int CLXT_GRPPRL = 1;
		private const int CLXT_PIECE = 2;
		/// <summary>
		/// Byte offset of the piece-table type byte inside the source record, which is also the
		/// length of the GRPPRL prefix copied on write.
		/// </summary>
		private int m_PieceTableRelativeOffset;
		/// <summary>
		/// Full copy of the source record; write takes the prefix from it.
		/// </summary>
		private sbyte[] m_RecSrcBuffer = null;

		/// <summary>
		/// 8 is the PieceDescriptor size; the stream is positioned at aOffset before aRecSize bytes
		/// are read.
		/// </summary>
		public BuildableRecordCLX(int aRecSize, Stream aStream, long aOffset) : base (8)
		{
			aStream.Position = aOffset;
			read(aStream, aRecSize);
		}

		internal sealed override int RecSize
		{
			get
			{
				// E.g. a 10-byte prefix and 3 pieces give 10 + 1 + 4 + 40 = 55 bytes.
				int tSize = m_PieceTableRelativeOffset + 1 + 4 + base.RecSize;	// "Piece Table Relative Offset" + ID Const + Length + PLC Size
				return tSize;
			}
		}

		/// <summary>
		/// Turns a marker's new text into pieces pointing at its string-table offset. A run is
		/// limited to 512 bytes: 256 characters when Unicode, 512 otherwise. The first piece
		/// replaces the marker's original CP range; later pieces replace nothing and are placed at
		/// the CP following that range. E.g. a Unicode marker of 600 characters at offset X gives
		/// 256 characters at X, 256 at X+512 and 88 at X+1024.
		/// </summary>
		public void stringTableUpdate(MarkerBase aMarker, bool aUnicode, bool aWasUnicode)
		{
			int tBytesPerCharacter = aUnicode ? 2 : 1;
			int tMaxContinuousCharacters = (512) / tBytesPerCharacter;

			PieceDescriptor tPieceDescriptor;
			// The test is strict, so exactly 256 Unicode characters take the split path, which
			// then adds no further piece because nothing remains.
			if (aMarker.m_Length < tMaxContinuousCharacters)
			{
				tPieceDescriptor = new PieceDescriptor(aMarker.m_ToReplaceCP, aMarker.m_Length, aUnicode, aMarker.NewAbsOffset);
				add(tPieceDescriptor, aMarker.m_ToReplaceLength);
				return;
			}

			int tCurrentFileOffset = aMarker.NewAbsOffset;
			tPieceDescriptor = new PieceDescriptor(aMarker.m_ToReplaceCP, tMaxContinuousCharacters, aUnicode, tCurrentFileOffset);
			add(tPieceDescriptor, aMarker.m_ToReplaceLength);
			tCurrentFileOffset += 512;
			int tCharactersRemaining = aMarker.m_Length - tMaxContinuousCharacters;
			int tOriginalCP = aMarker.m_ToReplaceCP + aMarker.m_ToReplaceLength;
			while (tCharactersRemaining > 0)
			{
				int tToWrite = Math.Min(tCharactersRemaining, tMaxContinuousCharacters); 
				tPieceDescriptor = new PieceDescriptor(tOriginalCP, tToWrite, aUnicode, tCurrentFileOffset);
				add(tPieceDescriptor, 0);
				tCurrentFileOffset += (tToWrite * tBytesPerCharacter);
				tCharactersRemaining -= tToWrite; ;
			}
		}

		protected override PlexNode createStruct()
		{
			return new PieceDescriptor();
		}

		/// <summary>
		/// Reads the whole record into m_RecSrcBuffer, then parses only the piece table from that
		/// buffer; the return value counts the bytes taken from the stream.
		/// </summary>
		internal override int read(Stream aStream, int aRecSize)
		{
			int tBytesRead = 0;

			if (aRecSize < 0 || (aStream.CanSeek && aRecSize > aStream.Length - aStream.Position))
				throw new SAException("CLX record size exceeds the available data");

			m_RecSrcBuffer = new sbyte[aRecSize];
			if (aStream is DocumentInputStream)
				tBytesRead += ((DocumentInputStream) aStream).read(m_RecSrcBuffer);
			else if (aStream is StreamNavigator)
				tBytesRead += ((StreamNavigator) aStream).read(m_RecSrcBuffer);
            else if (aStream is UnsyncByteArrayInputStream)
			    tBytesRead+= ((UnsyncByteArrayInputStream) aStream).read(m_RecSrcBuffer);
			else
                tBytesRead += SupportClass.ReadInput(aStream, m_RecSrcBuffer, 0, m_RecSrcBuffer.Length);
			
			int tOffset = 0;
			// Each GRPPRL entry is a type byte of 1, a 2-byte size and that many bytes; all of
			// them are skipped.
			while ( tOffset < m_RecSrcBuffer.Length && UnsignedInt8.getValue(m_RecSrcBuffer, tOffset) == CLXT_GRPPRL)		// Skip GRPPL's
			{
				tOffset++;
				if (tOffset + 2 > m_RecSrcBuffer.Length)
					throw new SAException("CLX record is corrupted");
				int tSize = 0;
				tSize = UnsignedInt16.getValue(m_RecSrcBuffer, tOffset);
				tOffset += 2;
				tOffset += tSize;
			}

			// Running off the end means there is no piece table.
			if (tOffset >= m_RecSrcBuffer.Length)
				throw new SAException("CLX record is corrupted");

			// If the next type byte is not 2, no pieces are read and the list stays empty.
			if (UnsignedInt8.getValue(m_RecSrcBuffer, tOffset) == CLXT_PIECE)			// Returning to our regularly-scheduled programming...
			{
				m_PieceTableRelativeOffset = tOffset;
				tOffset++;
				if (tOffset + 4 > m_RecSrcBuffer.Length)
					throw new SAException("CLX record is corrupted");
				int tSize = UnsignedInt32i.getValue(m_RecSrcBuffer, tOffset);
				tOffset += 4;

				// tSize is the plex byte count that follows the 4-byte size; the base reader
				// checks it against the buffer.
				read(m_RecSrcBuffer, tOffset, tSize);
			}
			return tBytesRead;
		}

		/// <summary>
		/// Splices aNewPiece into the list so that it replaces aOriginalLength CPs starting at its
		/// original CP. The piece holding the start is cut to a before piece, the piece holding the
		/// last replaced CP is cut to an after piece, and every node from the first through the
		/// second is removed. E.g. with pieces [0,100) and [100,200), a new piece at CP 50
		/// replacing 80 CPs leaves [0,50), the new piece, and [130,200) with its file offset moved
		/// 30 characters on. A zero aOriginalLength splits the piece and inserts without removing
		/// text.
		/// </summary>
		public void add(PieceDescriptor aNewPiece, int aOriginalLength)
		{
			if (aNewPiece == null)
				throw new SAException("BuildableRecordCLX.add:  Null pointer");

			var tFoundOriginalPiece = (PieceDescriptor) getStructForCP(aNewPiece.m_OriginalCP);

			int tSpaceBeforeNewPiece = aNewPiece.m_OriginalCP - tFoundOriginalPiece.m_OriginalCP;
			bool tBeforeNewPieceNeeded = true;

			if (tSpaceBeforeNewPiece == 0)
			{
				tBeforeNewPieceNeeded = false;
			}

			// Last CP replaced, so a range ending exactly at a piece boundary stays in the piece
			// before that boundary.
			int originalCPOfNewEndOfPiece = aNewPiece.m_OriginalCP + aOriginalLength - 1;

			if (aOriginalLength == 0)
			{
				originalCPOfNewEndOfPiece = aNewPiece.m_OriginalCP;
			}


			var originalPieceAtNewEndOfPiece = (PieceDescriptor) getStructForCP(originalCPOfNewEndOfPiece);


			// CPs of the end piece left after the replaced range; zero means the range ends where
			// that piece ends, so no after piece is made.
			int tNumCpsToJumpInOriginalPieceForNewEndCp = originalPieceAtNewEndOfPiece.m_OriginalCP +
			                                              originalPieceAtNewEndOfPiece.m_Length -
			                                              aNewPiece.m_OriginalCP - aOriginalLength;
			int tFollowingCP = aNewPiece.m_OriginalCP + aOriginalLength;
			bool tAfterNewPieceNeeded = true;

			if (tNumCpsToJumpInOriginalPieceForNewEndCp == 0)
			{
				tAfterNewPieceNeeded = false;
			}

			PieceDescriptor tBeforePiece = null;
			if (tBeforeNewPieceNeeded)
			{
				tBeforePiece = new PieceDescriptor(tFoundOriginalPiece.m_OriginalCP, tSpaceBeforeNewPiece,
				                                   tFoundOriginalPiece.Unicode, tFoundOriginalPiece.Offset,
				                                   tFoundOriginalPiece.Options, tFoundOriginalPiece.PRM);
			}

			PieceDescriptor tAfterPiece = null;
			if (tAfterNewPieceNeeded)
			{
				tAfterPiece = new PieceDescriptor(tFollowingCP, tNumCpsToJumpInOriginalPieceForNewEndCp,
				                                  originalPieceAtNewEndOfPiece.Unicode,
				                                  originalPieceAtNewEndOfPiece.Offset,
				                                  originalPieceAtNewEndOfPiece.Options,
				                                  originalPieceAtNewEndOfPiece.PRM);
				int tOriginalCPDiff = tFollowingCP - originalPieceAtNewEndOfPiece.m_OriginalCP;
				// Moves the after piece's file offset past the characters cut from its front.
				tAfterPiece.incrementOffset(tOriginalCPDiff);
			}

			// The new piece takes the properties of the piece it starts in.
			aNewPiece.PRM = tFoundOriginalPiece.PRM;
			aNewPiece.Options = tFoundOriginalPiece.Options;

			IEnumerator tIterator = ListIterator;
			bool tOnTheWayToNewPiece = false;

            // lNode walks the original nodes; lInsertNode is the node to insert after, and it
            // equals lNode until the first cut piece is reached.
            var lNode = m_CPs.First;
            var lInsertNode = lNode;
			while (lNode != null)
			{
				var tCurrent = (PlexNode) lNode.Value;
				if (tCurrent == tFoundOriginalPiece)
					tOnTheWayToNewPiece = true;

				// Inserted nodes go after the found piece, which is then removed on the way
				// forward.
				if (tCurrent == tFoundOriginalPiece)
				{
					if (tBeforePiece != null)
						lInsertNode = m_CPs.AddAfter(lInsertNode, tBeforePiece);
					if (aNewPiece.m_Length != 0)
						lInsertNode = m_CPs.AddAfter(lInsertNode, aNewPiece);
				}

				// When the start and end pieces are the same, this runs in the same pass, right
				// after the inserts.
				if (tCurrent == originalPieceAtNewEndOfPiece)
				{
					if (tAfterPiece != null)
						m_CPs.AddAfter(lInsertNode, tAfterPiece);
					if (!tOnTheWayToNewPiece)
						break;

					// This is my last iteration for removing stuff, finish this thing up.
					m_CPs.Remove(lNode);
					break;
				}

				// Move forward first, then remove my current node.
				lInsertNode = lInsertNode.Next;
				if (tOnTheWayToNewPiece)
					m_CPs.Remove(lNode);
				lNode = lInsertNode;
			}
		}


		/// <summary>
		/// Returns the pieces in order and sets each m_CPCorrection to its new CP minus its
		/// original CP. E.g. from base 0 with pieces of lengths 50 (original CP 0), 300 (original
		/// 50) and 70 (original 130), the corrections are 0, 0 and 350 - 130 = 220.
		/// </summary>
		internal PieceDescriptor[] toArray()
		{
			int tNumRuns = NumRuns;
			var tArray = new PieceDescriptor[tNumRuns];
			int tCP = BaseCP;
			IEnumerator tEnumerator = GetEnumerator();
			for (int i = 0; i < tNumRuns; ++i)
			{
				tEnumerator.MoveNext();
				var tPiece = (PieceDescriptor) tEnumerator.Current;
				tPiece.m_CPCorrection = tCP - tPiece.m_OriginalCP;
				tArray[i] = tPiece;
				tCP += tPiece.m_Length;
			}
			return tArray;
		}
		public override String ToString()
		{
			PieceDescriptor[] pieces = toArray();
			var tSB = new StringBuilder("BuildableRecordCLX");
			tSB.Append("\nBase CP: 0x");
			tSB.Append(Convert.ToString(BaseCP, 16));
			if (m_RecSrcBuffer[0] == (byte) CLXT_GRPPRL)
			{
				tSB.Append("\nGRPPL size: ");
				int tSize = 0;
				tSize = UnsignedInt16.getValue(m_RecSrcBuffer, 1);
				tSB.Append(Convert.ToString(tSize));
			}

			tSB.Append("\nNumber of Pieces: ");
			tSB.Append(Convert.ToString(pieces.Length));
			tSB.Append("\n--------\n");

			for (int i = 0; i < pieces.Length; ++i)
			{
				tSB.Append(pieces[i].toHexString());
				tSB.Append("\n");
			}

			tSB.Append("Final CP: 0x");
			PieceDescriptor tLastPiece = pieces[pieces.Length - 1];
			int tFinalCP = tLastPiece.m_OriginalCP + tLastPiece.m_Length;

			tSB.Append(Convert.ToString(tFinalCP, 16));
			tSB.Append("\n--------\n");

			return tSB.ToString();
		}

		/// <summary>
		/// Writes the GRPPRL prefix as read, then the type byte 2, the plex size and the plex
		/// itself. Output starts at index 0 of aBuffer and the return is the total byte count;
		/// buildWordRecordCLX passes an offset of 0.
		/// </summary>
		protected sealed override int write(sbyte[] aBuffer, int aOffset)
		{
			int tOffset = 0;
			if (m_RecSrcBuffer != null)
				if (m_PieceTableRelativeOffset != 0)
				{
					Array.Copy(m_RecSrcBuffer, 0, aBuffer, tOffset, m_PieceTableRelativeOffset);
					tOffset += (m_PieceTableRelativeOffset);
				}
			UnsignedInt8.putValue(aBuffer, tOffset, CLXT_PIECE);
			tOffset++;
			// The size field covers only the plex, not the type byte or the field itself.
			int tPCLXSize = base.RecSize;
			UnsignedInt32i.putValue(aBuffer, tOffset, tPCLXSize);
			tOffset += 4;

			tOffset += base.write(aBuffer, tOffset);
			return tOffset;
		}

		public WordRecordCLX buildWordRecordCLX()
		{
			// RecSize must cover everything write emits, since it sizes the new record's buffer.
			int tRecSize = RecSize;
			var tRecordCLX = new WordRecordCLX(tRecSize);

			DataChunk dc = tRecordCLX.m_FirstChunk;
			int tSize = write(dc.m_Buffer, 0);
			dc.m_Size = tSize;

			return tRecordCLX;
		}
	}
}
