/*
 * Handles the endnote part of a Word binary file. init fills four slots: the field plex, a text
 * plex and two more CP plexes, all read from the table stream at the offsets and sizes the FIB
 * records. The set overrides store the field plex's new position in its own FIB fields and pass
 * other slots to SubDocument. TextLength reads and writes CcpEdn.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    internal class DocumentEndnote : SubDocument
    {
        /// <summary>
        /// Size of m_FixableRecords; the REC_ constants are the slot indices filled by init.
        /// </summary>
        internal const int FIXABLE_PLEX_COUNT = 4;
        internal const int REC_PlcfbkdEdn = 2;
        internal const int REC_PlcfendTxt = 1;
        internal const int REC_PlcffldEdn = 0;
        internal const int REC_PlcfpgdEdn = 3;

        internal DocumentEndnote(StreamNavigator aMainStreamNav, StreamNavigator aTableStreamNav, WordRecordFIB aFIB) : base(aMainStreamNav, aTableStreamNav, aFIB)
        {
        }

        internal override void init()
        {
            this.m_FixableRecords = new FixablePLexCPs[FIXABLE_PLEX_COUNT];
            // This text follows the main, footnote, header and annotation text, so those four FIB
            // counts are summed to get the starting CP; e.g. 1000 + 50 + 200 + 30 gives 1280.
            int textLength = (int) ((((this.m_FIB.CcpText + this.m_FIB.CcpFtn) + this.m_FIB.CcpHdd) + this.m_FIB.CcpAtn));
            this.m_FldRecord = new BuildableWordRecordFLD(REC_PlcffldEdn, this.m_FIB.LcbPlcffldEdn, this.m_TableStream, this.m_FIB.FcPlcffldEdn, textLength, 5);
            this.m_FixableRecords[REC_PlcffldEdn] = this.m_FldRecord;
            this.readPlexOfCPs(REC_PlcfendTxt, this.m_FIB.LcbPlcfendTxt, 0, this.m_FIB.FcPlcfendTxt);
            // The third argument is the byte size of each entry's data, as the FileStructure size
            // constants passed at this position in DocumentMain show.
            this.readPlexOfCPs(REC_PlcfbkdEdn, this.m_FIB.LcbPlcfBkdEdn, 6, this.m_FIB.FcPlcfBkdEdn);
            this.readPlexOfCPs(REC_PlcfpgdEdn, this.m_FIB.LcbPlcfPgdEdn, 0x12, this.m_FIB.FcPlcfPgdEdn);
        }

        internal override void setOffsetForPLex(int aPLexIndex, long aNewOffset)
        {
            // Only the field plex is handled here; other indices go to SubDocument.
            if (aPLexIndex == REC_PlcffldEdn)
            {
                this.m_FIB.FcPlcffldEdn = aNewOffset;
            }
            else
            {
                base.setOffsetForPLex(aPLexIndex, aNewOffset);
            }
        }

        internal override void setSizeForPLex(int aPLexIndex, long aNewSize)
        {
            if (aPLexIndex == REC_PlcffldEdn)
            {
                this.m_FIB.LcbPlcffldEdn = aNewSize;
            }
            else
            {
                base.setSizeForPLex(aPLexIndex, aNewSize);
            }
        }

        internal override int FixablePlexCount
        {
            get
            {
                return FIXABLE_PLEX_COUNT;
            }
        }

        protected override long TextLength
        {
            get
            {
                // Backed by CcpEdn, so an update's length adjustment is stored in the FIB
                // directly.
                return this.m_FIB.CcpEdn;
            }
            set
            {
                this.m_FIB.CcpEdn = value;
            }
        }
    }
}
