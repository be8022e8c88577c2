using System.Collections;

namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// Character formatting (CHPX) bin table: every new string gets the character runs of the text
	/// it replaces.
	/// </summary>
	internal sealed class CharacterFormat : Format
	{
		private static readonly sbyte[] NO_SPRM = new sbyte[0];

		internal CharacterFormat(StreamNavigator aMainStreamNav, StreamNavigator aTableStreamNav, WordRecordFIB aFIB)
			: base(aMainStreamNav, aTableStreamNav, aFIB)
		{
			setFKP(new BuildableCHPX());
		}

		protected override BuildableBinTable createBinTable()
		{
			long size = m_FIB.CharBinTableSize;
			long offset = m_FIB.CharBinTableOffset;
			if (size == 0 || offset == 0)
			{
				throw new SAException("Error in the source template file: charBinTable size is 0");
			}
			return new BuildableBinTable((int) size, m_TableStream, offset);
		}

		protected override WordRecordFKP createFKPTable(long aOffset)
		{
			try
			{
				return new WordRecordCHPX(m_MainStream, aOffset);
			}
			catch (System.IO.IOException e)
			{
				throw new SAException("Can't read record CHPX FKP: " + e.Message);
			}
		}

		/// <summary>
		/// The new text of a merge field takes the field's one character run; a field without one
		/// gets the default character properties.
		/// </summary>
		protected override void stringTableUpdateForFieldMarker(MergeFieldMarker aMarker, bool aUnicode, int aNewSize)
		{
			ArrayList entries = aMarker.CharacterFormatEntries;
			FormatEntry entry = (entries != null && entries.Count > 0)
				? ((FormatEntry) entries[0]).createCloneFromThis(0)
				: new CharacterFormatEntry(NO_SPRM, 0);
			entry.FC = aMarker.NewAbsOffset;
			getFKP().addLast(entry, aMarker.NewAbsOffset + aNewSize);
		}

		protected override ArrayList getFormatEntriesToInsert(MarkerBase aMarker)
		{
			return aMarker.CharacterFormatEntries;
		}

		internal override void updateFIB(BuildableBinTable aBinTable, long aNewBinTableOffset)
		{
			m_FIB.CpnBteChp = aBinTable.NumRuns;
			m_FIB.CharBinTableOffset = aNewBinTableOffset;
			m_FIB.CharBinTableSize = aBinTable.Size;
		}
	}
}
