/*
 * Collects the replacement text runs (markers) as a chain of chunks placed after a starting file
 * offset, and hands them out when the record is written. add appends a marker, gives it the next
 * absolute offset, advances the end offset by its size and notifies every subscribed listener, so
 * listeners must subscribe before markers are added. onFix pads the end to the rounded size. write
 * copies the chunks out in slices and continues each call from where the previous one stopped,
 * starting after reset.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
	using System;
	using System.Collections;
	using System.IO;

	internal sealed class BuildableStringTable : WordRecord
	{
		private readonly int m_StartingOffset;
		private readonly ArrayList m_EventListeners = new ArrayList();
		private DataChunk m_CurrentStringTableChunk;
		private int m_CurrentStringTableOffset;
		/// <summary>
		/// Absolute offset just past the last byte added, padding included.
		/// </summary>
		private int m_EndOfTableOffset;
		private readonly bool m_isUnicode = true;

		internal BuildableStringTable(int aStartingOffset, bool isUnicode)
		{
			m_StartingOffset = aStartingOffset;
			m_EndOfTableOffset = aStartingOffset;
			m_isUnicode = isUnicode;
		}

		internal int NextAvailableOffset { get { return m_EndOfTableOffset; } }


		internal void subscribeToEvents(StringTableEventListener aListener)
		{
			m_EventListeners.Add(aListener);
		}
		/// <summary>
		/// Bytes added since m_StartingOffset.
		/// </summary>
		public override int getRecSize() { return m_EndOfTableOffset - m_StartingOffset; }

		public override void onFix(long aRecordAbsoluteOffset) { appendPaddingChunk(); }
		/// <summary>
		/// Without this call write finds no current chunk and copies nothing.
		/// </summary>
		protected internal override void reset()
		{
			m_CurrentStringTableOffset = 0;
			m_CurrentStringTableChunk = m_FirstChunk;
		}

		internal void appendPaddingChunk()
		{
			int tRequiredFilerOffset = getRoundedSize(m_EndOfTableOffset);
			int tDifferenceSize = tRequiredFilerOffset - m_EndOfTableOffset;
			// Padding is added only when the end is not already at the rounded size.
			if (tDifferenceSize > 0)
			{
				var tPaddingBytes = new DataChunk(tDifferenceSize, 0);
				tPaddingBytes.m_OriginalSize = tDifferenceSize;
				tPaddingBytes.m_Size = tDifferenceSize;
				appendChunk(tPaddingBytes);
				m_EndOfTableOffset += tDifferenceSize;
			}
		}

		internal void add(MarkerBase aMarker, PieceTableLookup aLkUp)
		{
			appendChunk(aMarker);
			int tNewAbsDiskOffset = m_EndOfTableOffset;
			aMarker.NewAbsOffset = tNewAbsDiskOffset;
			m_EndOfTableOffset += aMarker.m_Size;

			foreach (StringTableEventListener iListener in m_EventListeners)
			{
				if (iListener == null)
					continue;
				// Listeners get the table's Unicode mode and whether the replaced CP was Unicode
				// in the source.
				iListener.stringTableUpdate(aMarker, m_isUnicode, aLkUp.getIsUnicode(aMarker.m_ToReplaceCP));
			}
		}

		public override int write(sbyte[] aBuffer, int off, int aSize, Stream aInput)
		{
			if (aBuffer.Length - off < aSize)
				throw (new System.SystemException("Internal Error: Need larger buffer"));

			int tBufferOffset = 0;
			int tBufferAbsOffset = off;

			// Stops when aSize bytes are copied or the chunks run out, so the return may be less
			// than aSize; a partly copied chunk is resumed on the next call.
			while ((m_CurrentStringTableChunk != null) && (tBufferOffset < aSize))
			{
				int tSizeOfStringsLeftToMove = m_CurrentStringTableChunk.m_Size - m_CurrentStringTableOffset;

				int tSizeOfBufferLeftToMove = aSize - tBufferOffset;
				int tSizeOfDataToCopy = Math.Min(tSizeOfStringsLeftToMove, tSizeOfBufferLeftToMove);

				if ((tSizeOfDataToCopy > 0) && (m_CurrentStringTableChunk.m_Buffer != null))
				{
					Array.Copy(m_CurrentStringTableChunk.m_Buffer, m_CurrentStringTableOffset, aBuffer, tBufferAbsOffset,
					           tSizeOfDataToCopy);
					tBufferOffset += tSizeOfDataToCopy;
					tBufferAbsOffset += tSizeOfDataToCopy;
					m_CurrentStringTableOffset += tSizeOfDataToCopy;
				}

				if (m_CurrentStringTableOffset >= m_CurrentStringTableChunk.m_Size)
				{
					m_CurrentStringTableChunk = m_CurrentStringTableChunk.m_Next;
					m_CurrentStringTableOffset = 0;
				}
			}

			return tBufferOffset;
		}
	}
}
