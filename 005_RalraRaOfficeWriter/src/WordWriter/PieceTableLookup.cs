/*
 * Translates between character positions (CPs) and byte offsets (FCs) in the main stream using the
 * piece table. Each piece maps the CPs starting at m_OriginalCP to the bytes starting at Offset,
 * with one byte per character, or two when the piece is Unicode. The class also reads a CP range
 * back as a string across pieces and wraps that text in marker objects for MarkerMap. The marker
 * factories return null instead of throwing when construction fails.
 */
using System;
using System.IO;
using System.Text;

namespace RalraRa.OfficeWriter.WordWriter
{
using DocumentInputStream = RalraRa.OfficeWriter.Shared.DocumentInputStream;
using StorageFactory = RalraRa.OfficeWriter.Shared.StorageFactory;
using SupportClass = RalraRa.OfficeWriter.Shared.SupportClass;
using UnsyncByteArrayInputStream = RalraRa.OfficeWriter.Shared.UnsyncByteArrayInputStream;
using WordWriterPropertyBag = RalraRa.OfficeWriter.Shared.WordWriterPropertyBag;

	internal sealed class PieceTableLookup
	{
		private int m_BaseCP;
		private readonly System.IO.Stream m_MainStream;
		private readonly PieceDescriptor[] m_PieceTable;
		private WordWriterPropertyBag mPropertyBag;

		internal PieceTableLookup(BuildableRecordCLX aRecCLX, System.IO.Stream aStream)
		{
			m_BaseCP = aRecCLX.BaseCP;
			m_PieceTable = aRecCLX.toArray();
			m_MainStream = aStream;
		}

		internal bool getIsUnicode(int aCP)
		{
			return m_PieceTable[binarySearch(aCP)].Unicode;
		}

		/// <summary>
		/// Scans linearly for the first piece whose bytes end after aFC, so aFC must lie before the
		/// last piece's end. An FC before that piece's start maps to the piece's first CP. Example:
		/// OriginalCP 50, Offset 2048, Unicode; FC 2060 gives (2060 - 2048) / 2 = 6, so CP 56.
		/// </summary>
		internal int findCPForFC(int aFC)
		{
			int pieceIndex = 0;
			PieceDescriptor curPiece = m_PieceTable[pieceIndex];

			while (curPiece.Offset+(curPiece.m_Length)* (curPiece.Unicode?2:1) <= aFC)
			{
				pieceIndex++;
				curPiece = m_PieceTable[pieceIndex];
			}



			int originalCP = curPiece.m_OriginalCP;
			int pieceOffset = curPiece.Offset;
			if (pieceOffset > aFC)
			{
				aFC = pieceOffset;
			}
			int characterOffsetInPiece = (int) (aFC - (pieceOffset))/(curPiece.Unicode?2:1);

			int result = originalCP + characterOffsetInPiece;

			return result;
		}

		internal int findFCforCP(int aCP)
		{
			int pieceIndex = binarySearch(aCP);
			return findFCforCP(aCP, pieceIndex);
		}

		// Note: we are not checking that the CP belongs in the piece.
		internal int findFCforCP(int aCP, int aPieceIndex)
		{
			PieceDescriptor piece = m_PieceTable[aPieceIndex];
			bool isUnicode = piece.Unicode;
			int originalCP = piece.m_OriginalCP;
			int ficAtStartOfPiece = piece.Offset;
			int fic = ficAtStartOfPiece + ((aCP - originalCP)*(isUnicode?2:1));

			return fic;
		}

		/// <summary>
		/// Returns the last piece whose start CP is at most aCP. A CP at or past the last piece's
		/// start returns the last index, and a CP before the first start returns 0. Example, starts
		/// {0, 40, 90} with CP 50: mid 1 holds 40 &lt;= 50, so first becomes 1 and the search
		/// returns 1.
		/// </summary>
		private int binarySearch(int aCP)
		{
			int first = 0;
			int last = m_PieceTable.Length - 1;
			if (m_PieceTable[last].m_OriginalCP <= aCP)
			{
				return last;
			}
			while (last - first > 1)
			{
				// pre: a[first] <= aCP < a[last]
				int mid = (last + first) / 2;
				if (m_PieceTable[mid].m_OriginalCP <= aCP)
				{
					first = mid;
				}
				else
				{
					last = mid;
				}
			}
			// last = first+1,  a[first] <= aCP < a[last];
			return first;
		}

		/// <summary>
		/// The text and the format entries cover the same aLength characters from aCP. Any
		/// exception from the constructor is written to standard error and null is returned, which
		/// MarkerMap treats as a skipped field.
		/// </summary>
		internal MergeFieldMarker getFieldMarker(int aCP, int aLength, CharacterFormat aFormat, TemplateDocument document, char aSeparator, bool preserveFields, int baseCP, BuildableWordRecordFLD fieldRecord, int endFieldDescriptorIndex)
		{
			MergeFieldMarker result = null;
			int i = binarySearch(aCP);
			int fc = findFCforCP(aCP, i);
			string markerString = getUnparsedString(aCP, i, aLength);
            FormatEntry[] fmt = aFormat.getFormatEntriesForRange(aCP, aCP + (aLength) - 1, this, true);
			try
			{
				result = new MergeFieldMarker(fmt, this, document, aCP, fc, markerString, aSeparator, preserveFields, baseCP, fieldRecord, endFieldDescriptorIndex);
			}
			catch (System.Exception e)
			{
				Console.Error.WriteLine(e.Message);
			}
			return result;
		}
		
		internal NextFieldMarker getNextFieldMarker(int aCP, int aLength, CharacterFormat aFormat, char aSeparator, int baseCP, bool preserveFields)
		{
			NextFieldMarker result = null;
			int i = binarySearch(aCP);
			int fc = findFCforCP(aCP, i);
			string markerString = getUnparsedString(aCP, i, aLength);
			try
			{
				result = new NextFieldMarker(aCP, fc, markerString, false, preserveFields);
			}
			catch (System.Exception e)
			{
				Console.Error.WriteLine(e.Message);
			}
			return result;
		}
		
		internal IfFieldMarker getIfFieldMarker(int aCP, int aLength, CharacterFormat aFormat, char aSeparator, int baseCP, System.Collections.Generic.ICollection<MarkerBase> aSubMarkers, TemplateDocument aDoc, BuildableWordRecordFLD fieldRecord, int endFieldDescriptorIndex)
		{
			IfFieldMarker result = null;
			int i = binarySearch(aCP);
			int fc = findFCforCP(aCP, i);
			string markerString = getUnparsedString(aCP, i, aLength);
			try
			{
				result = new IfFieldMarker(aSubMarkers, aCP, fc, markerString, aDoc, this, fieldRecord, endFieldDescriptorIndex);
			}
			catch (System.Exception e)
			{
				Console.Error.WriteLine(e.Message);
			}
			return result;
		}

		internal BlockMarker getBlockMarker(RepeatBlock aRange)
		{
			int pieceIndex = binarySearch(aRange.mStartCP);
			int fc = findFCforCP(aRange.mStartCP, pieceIndex);
			// The text runs from the block start up to, but not including, its end CP.
			string markerString = getUnparsedString(aRange.mStartCP, pieceIndex, aRange.mEndCP - aRange.mStartCP);

			return new BlockMarker(aRange.mStartCP, fc, markerString, aRange);
		}

		/// <summary>
		/// Reads the first piece from aCP's position inside it and each later piece from its start,
		/// until aLength characters are counted or the pieces run out. Characters count as read
		/// even when the stream returns nothing.
		/// </summary>
		private string getUnparsedString(int aCP, int aStartingPieceIndex, int aLength)
		{
			int curPieceIndex = aStartingPieceIndex;
			PieceDescriptor curPiece = null;
			int charactersRead = 0;
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			while (charactersRead < aLength && curPieceIndex < m_PieceTable.Length)
			{
				curPiece = m_PieceTable[curPieceIndex];
				int fc = curPiece.Offset;
				bool isUnicode = curPiece.Unicode;
				int cpOffsetInPiece = (curPiece.m_OriginalCP < aCP)?aCP - curPiece.m_OriginalCP:0;
				int numCharsInPiece = System.Math.Min(aLength - charactersRead, curPiece.m_Length - cpOffsetInPiece);
				int byteLength = (isUnicode)?numCharsInPiece * 2:numCharsInPiece;
				int byteOffset = (isUnicode)?cpOffsetInPiece * 2:cpOffsetInPiece;


				m_MainStream.Position = fc + byteOffset;
				sbyte[] bytes = new sbyte[byteLength];
				int num;
                // Stream types with their own sbyte read are called directly; any other stream
                // goes through the support helper.
                if (m_MainStream is DocumentInputStream)
                {
                    num = ((DocumentInputStream)m_MainStream).read(bytes);
                }
                else if (m_MainStream is StreamNavigator)
                {
                    num = ((StreamNavigator)m_MainStream).read(bytes);
                }
                else if (m_MainStream is UnsyncByteArrayInputStream)
                {
                    num = ((UnsyncByteArrayInputStream)m_MainStream).read(bytes);
                }
                else
                {
                    num = SupportClass.ReadInput(m_MainStream, bytes, 0, bytes.Length);
                }
				if (num > 0)
				{
					if (isUnicode)
					{
						result.Append(Encoding.GetEncoding(StorageFactory.UnicodeEncodingString).GetString(SupportClass.ToByteArray(bytes)));
					}
					else
					{
						result.Append(Encoding.GetEncoding(StorageFactory.ASCIIEncodingString).GetString(SupportClass.ToByteArray(bytes)));
					}
				}

				charactersRead += numCharsInPiece;
				curPieceIndex++;
			}
			return result.ToString();
		}

		/// <summary>
		/// Adds the piece's stored correction and, for a piece that replaces a field, the distance
		/// back from aCP to the piece start. Example: piece start 200, correction 12, aCP 205 gives
		/// 12 + (200 - 205) = 7.
		/// </summary>
		internal int getCPCorrection(int aCP)
		{
			int cp = 0;
			int pieceIndex = binarySearch(aCP);
			PieceDescriptor piece = m_PieceTable[pieceIndex];
			cp += piece.m_CPCorrection;
			// if piece 'fits' in field and correction has not already been counted, then add in correction.
			// cp correction has to be (base of field - current cp location)
			if (piece.ReplacingField)
			{
				cp += piece.m_OriginalCP - aCP;
			}
			return cp;
		}
	}
}
