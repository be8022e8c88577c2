/*
 * Paragraph-property form of Format. It locates the paragraph bin table from the FIB, reads PAPX
 * pages from the main stream, copies a marker's paragraph entries for block and IF markers, and
 * writes the new bin table's count, offset and size back to the FIB. Merge field markers add no
 * paragraph runs.
 */
using System.Collections;

namespace RalraRa.OfficeWriter.WordWriter
{
using LittleEndian = RalraRa.OfficeWriter.Shared.LittleEndian;
using SupportClass = RalraRa.OfficeWriter.Shared.SupportClass;
using WordWriterPropertyBag = RalraRa.OfficeWriter.Shared.WordWriterPropertyBag;


	internal sealed class ParagraphFormat : Format
	{
	
		internal ParagraphFormat(StreamNavigator aMainStreamNav, StreamNavigator aTableStreamNav, WordRecordFIB aFIB)
			: base(aMainStreamNav, aTableStreamNav, aFIB)
		{
			setFKP(new BuildablePAPX());
		}

		protected override BuildableBinTable createBinTable()
		{
			long size = m_FIB.ParBinTableSize;
			long offset = m_FIB.ParBinTableOffset;
			// Zero size or offset aborts, since later lookups need the paragraph bin table.
			if (size == 0 || offset == 0)
			{
				throw new SAException("Error in the source template file: parBinTable size is 0");
			}
			return new BuildableBinTable((int)size, m_TableStream, offset);
		}


		protected override WordRecordFKP createFKPTable(long aOffset)
		{
            try
            {
                return new WordRecordPAPX(m_MainStream, aOffset);
            }
            catch (System.IO.IOException e)
            {
                throw new SAException("Can't read record PAPX FKP: " + e.Message);
            }
			
		}

		protected override void stringTableUpdateForFieldMarker(MergeFieldMarker aMarker, bool aUnicode, int aNewSize)
		{
			// No new format entries to add right now
		}


		protected override System.Collections.ArrayList getFormatEntriesToInsert(MarkerBase aMarker)
		{
			return aMarker.ParagraphFormatEntries;
		}

		internal override void  updateFIB(BuildableBinTable aBinTable, long aNewBinTableOffset)
		{
			m_FIB.CpnBtePap = aBinTable.NumRuns;
			m_FIB.ParBinTableOffset = aNewBinTableOffset;
			m_FIB.ParBinTableSize = aBinTable.Size;
		}

		/// <summary>
		/// Compares which paragraph run holds the last CP, the CP after it and the first CP. It
		/// returns 2 when the last CP and the next one lie in different runs or pages, and 3 when
		/// the first and last CP do. It returns 1 when all three share one run; when both
		/// differences hold, 2 is returned.
		/// </summary>
		internal int getBlockType(int aStartCP, int aLastCP, PieceTableLookup aLkUp)
		{
			int endOfLastCellFC = aLkUp.findFCforCP(aLastCP);
			int startOfNextCharacterFC = aLkUp.findFCforCP(aLastCP + 1);
			int lastFKPIndex = getFKPIndexForFC(endOfLastCellFC);
			int nextFKPIndex = getFKPIndexForFC(startOfNextCharacterFC);
			if (lastFKPIndex != nextFKPIndex)
			{
				return 2;
			}
			WordRecordFKP lastFKP = getFKP(lastFKPIndex);
			long lastPAPIndex = lastFKP.getIndexForFC(endOfLastCellFC);
			long nextPAPIndex = lastFKP.getIndexForFC(startOfNextCharacterFC);
			if(lastPAPIndex != nextPAPIndex)
			{
				return 2;
			}
			int startOfFirstCellFC = aLkUp.findFCforCP(aStartCP);
			int firstFKPIndex = getFKPIndexForFC(startOfFirstCellFC);
			if(firstFKPIndex != lastFKPIndex)
			{
				return 3;
			}
			long curPAPIndex = lastFKP.getIndexForFC(startOfFirstCellFC);
			if(curPAPIndex != lastPAPIndex)
			{
				return 3;
			}
			return 1;	
		}

	}
}
