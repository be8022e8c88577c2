/*
 * Base for a text part of the document whose CP-indexed table-stream records must shift after
 * merged text changes length. A subclass allocates m_FixableRecords, fills it in init through
 * readPlexOfCPs or readBuildablePlexOfCPs, and supplies the text length and the size and offset
 * setters. update then corrects each record through the piece table lookup and adjusts the text
 * length.
 */
using RalraRa.OfficeWriter.Shared;
using LittleEndian = RalraRa.OfficeWriter.Shared.LittleEndian;
using SupportClass = RalraRa.OfficeWriter.Shared.SupportClass;
using RalraRa.OfficeWriter.Shared.CollectionsSupport;

namespace RalraRa.OfficeWriter.WordWriter
{
	internal abstract class SubDocument
	{
		/// <summary>
		/// Slots of TemplateDocument.m_SubDocs: the main text and its field (MOM) part.
		/// </summary>
		internal enum Type
		{
			E_DOC_MAIN = TemplateDocument.SUBDOC_MAIN,
			E_DOC_MACRO = TemplateDocument.SUBDOC_MOM
		}

		protected internal SubDocument(StreamNavigator aMainStreamNav, StreamNavigator aTableStreamNav, WordRecordFIB aFIB)
		{
			m_MainStreamNav = aMainStreamNav;
			m_TableStreamNav = aTableStreamNav;

			m_TableStream = m_TableStreamNav.InputStream;
			m_FIB = aFIB;
		}

		internal virtual BuildableWordRecordFLD RecordFLD
		{
			get
			{
				return m_FldRecord;
			}
		}

		/// <summary>
		/// Corrections are taken relative to the part's base CP; a part that starts at CP 0 has no
		/// correction before it. Buildable records are rebuilt and appended, and their size and
		/// offset are then set to the copy. Other records are registered at their original offset
		/// and then updated. The text length grows by the end correction minus the base correction;
		/// for example, 25 - 5 adds 20 CPs.
		/// </summary>
		internal virtual void update(PieceTableLookup aLookUp)
		{
			if (m_FixableRecords != null)
			{
				int addedAfter = (m_FldRecord.m_BaseCP == 0)?0:aLookUp.getCPCorrection(m_FldRecord.m_BaseCP);

				for (int i = 0; i < m_FixableRecords.Length; i ++)
				{
					FixablePLexCPs fixableRecord = m_FixableRecords[i];
					if (fixableRecord != null)
					{
						if (fixableRecord is BuildableFixablePLexOfCPs)
						{
							fixableRecord.update(aLookUp, m_FldRecord.m_BaseCP, addedAfter);
							WordRecord updatedRecord = ((BuildableFixablePLexOfCPs) fixableRecord).buildWordRecord();
							if (updatedRecord != null)
							{
								setSizeForPLex(i, updatedRecord.getRecSize());
								// add after the last fldChar PLCF, which is always FLD
								long newOffset = m_TableStreamNav.addLast(updatedRecord);
								setOffsetForPLex(i, newOffset);
							}
						}
						else
						{
							m_TableStreamNav.add(fixableRecord.RecordOffset, fixableRecord);
							fixableRecord.update(aLookUp, m_FldRecord.m_BaseCP, addedAfter);
						}
					}
				}
				//modify PICs and update textLength
				long textLength = TextLength;
				int docEndChanged = aLookUp.getCPCorrection((int) (textLength + m_FldRecord.m_BaseCP));
				TextLength = textLength + (docEndChanged - addedAfter);
			}
		}

		internal abstract int FixablePlexCount { get; }

		/// <summary>
		/// A zero-size record is not read, which leaves its slot null so that update skips it.
		/// Records are stored by type, so aRecType must index into m_FixableRecords.
		/// </summary>
		protected virtual void  readPlexOfCPs(int aRecType, long aRecSize, int aStructSize, long aOffset)
		{
			if (aRecSize > 0)
			{
                FixablePLexCPs fixableRecord = null;
				fixableRecord = new FixablePLexCPs(aRecType, aRecSize, aStructSize, m_TableStream, aOffset);
				m_FixableRecords[aRecType] = fixableRecord;
			}
		}

		protected virtual void  readBuildablePlexOfCPs(int aRecType, long aRecSize, int aStructSize, long aOffset, bool aCPPointsAfter)
		{
			if (aRecSize > 0)
			{
				BuildableFixablePLexOfCPs fixableRecord = null;
				fixableRecord = new BuildableFixablePLexOfCPs(aRecType, aRecSize, aStructSize, m_TableStream, aOffset, aCPPointsAfter);
				m_FixableRecords[aRecType] = fixableRecord;
			}
		}

		internal abstract void  init();

		protected abstract long TextLength { get; set; }

		/// <summary>
		/// The base setters throw, so a subclass that reads buildable records must override both.
		/// </summary>
		internal virtual void setOffsetForPLex(int aPLexIndex, long aNewOffset)
		{
			throw new SAInternalException("0101: setOffsetForPLex not fully implemented");
		}

		internal virtual void setSizeForPLex(int aPLexIndex, long aNewSize)
		{
			throw new SAInternalException("0102: setSizeForPLex not fully implemented");
		}

		protected internal FixablePLexCPs[] m_FixableRecords;
		protected BuildableWordRecordFLD m_FldRecord;
		protected StreamNavigator m_MainStreamNav;
		protected readonly System.IO.Stream m_TableStream;
		protected readonly StreamNavigator m_TableStreamNav;
		protected readonly WordRecordFIB m_FIB;
	}
}
