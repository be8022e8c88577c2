/*
 * Tracks formatting runs that are stored in FKP pages of the main stream and indexed by a bin
 * table in the table stream, and appends new runs when merged text is written. A subclass supplies
 * the bin table location, the FKP record type, the entries to copy and the FIB update. init must
 * run first: it reads the bin table and sizes the page cache, which is then filled lazily.
 * stringTableUpdate feeds new runs into the buildable FKP, and update writes those pages and a new
 * bin table, then points the FIB at it.
 */
using System;
using System.Collections;
using RalraRa.OfficeWriter.Shared.CollectionsSupport;

namespace RalraRa.OfficeWriter.WordWriter
{
using ArrayList = RalraRa.OfficeWriter.Shared.CollectionsSupport.ArrayList;
using SupportClass = RalraRa.OfficeWriter.Shared.SupportClass;
using WordWriterPropertyBag = RalraRa.OfficeWriter.Shared.WordWriterPropertyBag;

	internal abstract class Format : StringTableEventListener
	{
		protected internal Format(StreamNavigator aMainStreamNav, StreamNavigator aTableStreamNav, WordRecordFIB aFIB) 
        {
			m_MainStreamNav = aMainStreamNav;
			m_TableStreamNav = aTableStreamNav;
			m_MainStream = m_MainStreamNav.InputStream;
			m_TableStream = m_TableStreamNav.InputStream;
			m_FIB = aFIB;
		}

		/// <summary>
		/// Zero-length markers add nothing. For block and IF markers, each stored entry is cloned
		/// and appended as a run that ends where the next entry starts; the last run ends at the
		/// end of the new text. Example, Unicode, NewAbsOffset 1000, entries at FC 0 and 5, length
		/// 10: the runs span 1000 to 1010 and 1010 to 1020.
		/// </summary>
		public virtual void  stringTableUpdate(MarkerBase aMarker, bool aUnicode, bool aWasUnicode)
		{
			if (aMarker.m_Length != 0)
			{
				int newStrSize = aUnicode?aMarker.m_Length * 2:aMarker.m_Length;

				if (aMarker is MergeFieldMarker)
				{
					stringTableUpdateForFieldMarker((MergeFieldMarker) aMarker, aWasUnicode, newStrSize);
				}
				else if ((aMarker is BlockMarker) || (aMarker is IfFieldMarker))
				{
					System.Collections.ArrayList entriesForBlock = getFormatEntriesToInsert(aMarker);
					if (entriesForBlock.Count > 0)
					{
						// Only the first clone starts at its own entry offset. The FC is assigned
						// before nextFC advances, so each later clone starts where the previous
						// run ended.
						int nextFC = aMarker.NewAbsOffset + ((FormatEntry) entriesForBlock[0]).FC * (aUnicode?2:1);
						for (int j = 0; j < entriesForBlock.Count; j++)
						{
							FormatEntry curFormat = ((FormatEntry) entriesForBlock[j]).createCloneFromThis(0);
							curFormat.FC = nextFC;
							nextFC = aMarker.NewAbsOffset;
							if (j + 1 != entriesForBlock.Count)
							{
								// copy partially
								int entryBeyond = ((FormatEntry) entriesForBlock[j + 1]).FC;
								nextFC += entryBeyond * (aUnicode?2:1);
							}
							else
							{
								// copy all the rest
								nextFC += newStrSize;
							}
							m_FKP.addLast(curFormat, nextFC);
						}
					}
				}
			}
		}

		/// <summary>
		/// Must run before any lookup or update, because the page cache and FC bounds are null
		/// until then.
		/// </summary>
		internal void  init()
		{
			m_BinTable = createBinTable();
			m_FKPs = new WordRecordFKP[m_BinTable.NumRuns];
			m_FCs = m_BinTable.toArray();
		}
		
		/// <summary>
		/// Falls back to a character-property builder when no subclass has set one.
		/// </summary>
		public BuildableFKP getFKP()
		{
			if (m_FKP == null)
			{
				m_FKP = new BuildableCHPX();
			}
			return m_FKP;
		}

		public void setFKP(BuildableFKP fkp)
		{
			m_FKP = fkp;
		}

		/// <summary>
		/// Overwrites the end bound of the last run in the last existing page, so the final run
		/// reaches aFinalFC.
		/// </summary>
		internal void  updateLastFC(int aFinalFC)
		{
			WordRecordFKP lastFKP = getFKP(m_FKPs.Length - 1);
			int lastRunsEnd = lastFKP.NumRuns;
			lastFKP.setFC(lastRunsEnd, aFinalFC);
		}

		/// <summary>
		/// New pages start where the existing runs end. Each page is appended to the main stream
		/// and its offset is recorded in the bin table; the rebuilt bin table then goes to the
		/// table stream.
		/// </summary>
		internal void  update(PieceTableLookup aLookUp)
		{
			WordRecordFKP lastFKP = getFKP(m_FKPs.Length - 1);
			int lastRunsEnd = (int) lastFKP.getFC(lastFKP.NumRuns);
			WordRecordFKP[] tempFKPs = m_FKP.buildWordRecordFKP(lastRunsEnd);

			int i;
			long offset;
			for (i = 0; i < tempFKPs.Length; i++)
			{
				offset = m_MainStreamNav.addLast(tempFKPs[i]);
				m_BinTable.addLast(tempFKPs[i], offset);
			}
			WordRecord wRecBinTable = m_BinTable.buildWordRecordBinTable();
			long binTableOffset = m_TableStreamNav.addLast(wRecBinTable);
			// update Offset and Size in FIB
			updateFIB(m_BinTable, binTableOffset);
		}

		internal WordRecordFKP getFKPforFC(int aFC)
		{
			int index = getFKPIndexForFC(aFC);
			return getFKP(index);
		}

		/// <summary>
		/// Reads the page at the bin table's offset on first use and caches it, so each page is
		/// read at most once.
		/// </summary>
		protected WordRecordFKP getFKP(int aIndex)
		{
			if (m_FKPs[aIndex] == null)
			{
				BinTableEntry entry = (BinTableEntry) m_BinTable.getNode(aIndex);
				long offsetFKP = entry.FKPOffset;
				m_FKPs[aIndex] = createFKPTable(offsetFKP);
			}
			return m_FKPs[aIndex];
		}

		/// <summary>
		/// Throws when aFC is below the first bound or above the last bound. Example, bounds {100,
		/// 600, 1100} and aFC 700: mid 1 holds 600 &lt;= 700, so first becomes 1 and the search
		/// returns 1. An FC equal to the final bound also returns the page before it.
		/// </summary>
		protected int getFKPIndexForFC(int aFC)
		{
			int first = 0;
			int last = m_FCs.Length - 1;
			if ((m_FCs[first] > aFC) || (m_FCs[last] < aFC))
			{
				throw new SAInternalException("0100: aFC out of BinTable bounds");
			}
			while (last - first > 1)
			{
				// pre: a[first] <= aCP < a[last]
				int mid = (last + first) / 2;
				if (m_FCs[mid] <= aFC)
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


		/**
		 Returns all the entries from aStartCP to aLastCP
		 @param includeEntryBefore If the first cp falls in the middle of a format run, should the format run that contains that cp be returned
		 */
		internal FormatEntry[] getFormatEntriesForRange(int aStartCP, int aLastCP, PieceTableLookup aLkUp, bool includeEntryBefore)
		{
			System.Collections.ArrayList result = new System.Collections.ArrayList();
			// go to first PAPXs in MainStream
			int startFC = aLkUp.findFCforCP(aStartCP);

			// go to last PAPX in MainStream
			int endFC = aLkUp.findFCforCP(aLastCP);

			// Loop over required PAPX streams to store FormatEntries in.
			int firstFKPIndex = getFKPIndexForFC(startFC);
			int lastFKPIndex = getFKPIndexForFC(endFC);

			WordRecordFKP curFKP = getFKP(firstFKPIndex);
			// Only the first page can start mid-page; start is reset to 0 for the pages after it.
			int start = curFKP.getIndexForFC(startFC);

			for (int j = firstFKPIndex; j <= lastFKPIndex; j++)
			{
				curFKP = getFKP(j);
				int end = curFKP.NumRuns - 1;
				if (j == lastFKPIndex)
				{
					end = curFKP.getIndexForFC(endFC);
				}
				for (int i = start; i <= end; i++)
				{
					int curFC = (int) curFKP.getFC(i);
					// A run that began before startFC is the one containing the start. When it is
					// kept, it is clamped to startFC so that its offset becomes 0.
					if (curFC < startFC)
					{
						if(!includeEntryBefore)
						{
							continue;
						}
						curFC = startFC;
					}
					// The entry's position is a CP offset relative to aStartCP.
					FormatEntry entry = curFKP.createFormatEntry(i, aLkUp.findCPForFC(curFC) - aStartCP);
					result.Add(entry);
				}
				start = 0;
			}
			// copy to regular array
            FormatEntry[] resultEntries = new FormatEntry[result.Count];
			int k = 0;
			foreach (FormatEntry entry in result)
			{
				resultEntries[k] = entry;
				k++;
			}

			return resultEntries;
		}
		
		
		protected abstract BuildableBinTable createBinTable();

		protected abstract void  stringTableUpdateForFieldMarker(MergeFieldMarker aMarker, bool aUnicode, int aNewSize);

		protected abstract WordRecordFKP createFKPTable(long aOffset);

		protected abstract System.Collections.ArrayList getFormatEntriesToInsert(MarkerBase aMarker);

		internal abstract void updateFIB(BuildableBinTable aBinTable, long aNewBinTableOffset);

		internal static readonly FormatEntry[] NULL_FORMATS = new FormatEntry[0];
		private BuildableBinTable m_BinTable;
        /// <summary>
        /// FC bounds of the bin table runs, which getFKPIndexForFC searches.
        /// </summary>
        private int[] m_FCs;

        protected readonly WordRecordFIB m_FIB;

        /// <summary>
        /// Collects the runs added for new text until update writes them out.
        /// </summary>
        private BuildableFKP m_FKP;

        private WordRecordFKP[] m_FKPs;

        protected readonly System.IO.Stream m_MainStream;
        private readonly StreamNavigator m_MainStreamNav;
        protected readonly System.IO.Stream m_TableStream;
        private readonly StreamNavigator m_TableStreamNav;
	}
}
