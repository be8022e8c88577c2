/*
 * Represents the textbox subdocument: its text length is the FIB's CcpTxbx, and init loads its
 * three fixable plexes from the table stream at FIB-given offsets and sizes. Changes to the field
 * plex's offset or size are written back to the FIB here, and other indexes go to the base class.
 */
namespace RalraRa.OfficeWriter.WordWriter {

internal class DocumentTextbox : SubDocument
	{

	internal const int
		FIXABLE_PLEX_COUNT = 3,
		REC_PlcffldTxbx    = 0,	// fields
		REC_PlcftxbxTxt    = 1,	// textboxes
		REC_PlcfbkdTxbx    = 2;	// break descriptors associated with textboxes

	#region Constructor

	internal DocumentTextbox(StreamNavigator aMainStreamNav, StreamNavigator aTableStreamNav, WordRecordFIB aFIB)
	: base(aMainStreamNav, aTableStreamNav, aFIB)
		{
		// nothing special
		}

	#endregion
	#region abstract overrides

	protected override long TextLength
		{
		get { return m_FIB.CcpTxbx; }
		set { m_FIB.CcpTxbx = value; }
		}

	internal override int FixablePlexCount { get { return FIXABLE_PLEX_COUNT; } }

	internal override void init()
		{
		// set up the record array
		m_FixableRecords = new FixablePLexCPs[FIXABLE_PLEX_COUNT];

		// Textbox text follows the main, footnote, header, annotation and endnote text, so its
		// first CP is the sum of those counts.
		int
			cp = (int)(m_FIB.CcpText + m_FIB.CcpFtn + m_FIB.CcpHdd + m_FIB.CcpAtn + m_FIB.CcpEdn);

		m_FldRecord = new BuildableWordRecordFLD(REC_PlcffldTxbx, m_FIB.LcbPlcffldTxbx, m_TableStream, m_FIB.FcPlcffldTxbx, cp, 6);
		// The field record is also stored in the fixable array so it is handled with the other
		// plexes.
		m_FixableRecords[REC_PlcffldTxbx] = m_FldRecord;

		readPlexOfCPs(REC_PlcftxbxTxt, m_FIB.LcbPlcftxbxTxt, 22, m_FIB.FcPlcftxbxTxt);

		readPlexOfCPs(REC_PlcfbkdTxbx, m_FIB.LcbPlcfBkdTxbx, 6, m_FIB.FcPlcfBkdTxbx);
		}

	internal override void setOffsetForPLex(int aPLexIndex, long aNewOffset)
		{
			switch (aPLexIndex)
			{
				case REC_PlcffldTxbx: m_FIB.FcPlcffldTxbx = aNewOffset; break;
				default: base.setOffsetForPLex(aPLexIndex, aNewOffset); break;
			}
		}

	internal override void setSizeForPLex(int aPLexIndex, long aNewSize)
		{
			switch (aPLexIndex)
			{
				case REC_PlcffldTxbx: m_FIB.LcbPlcffldTxbx = aNewSize; break;
				default: base.setSizeForPLex(aPLexIndex, aNewSize); break;
			}
		}
	#endregion
	}
}
