/*
 * Handles the footnote part of a Word binary file. init reads a field plex plus three CP plexes
 * into four slots, using the offsets and sizes the FIB holds. The set overrides give the field
 * plex its own FIB fields and pass other slots to SubDocument. TextLength reads and writes CcpFtn.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    internal class DocumentFootnote : SubDocument
    {
        /// <summary>
        /// Array length for m_FixableRecords; every REC_ index below must stay under it.
        /// </summary>
        internal const int FIXABLE_PLEX_COUNT = 4;
        internal const int REC_PlcfbkdFtn = 2;
        internal const int REC_PlcffldFtn = 0;
        internal const int REC_PlcffndTxt = 1;
        internal const int REC_PlcfpgdFtn = 3;

        internal DocumentFootnote(StreamNavigator aMainStreamNav, StreamNavigator aTableStreamNav, WordRecordFIB aFIB) : base(aMainStreamNav, aTableStreamNav, aFIB)
        {
        }

        internal override void init()
        {
            this.m_FixableRecords = new FixablePLexCPs[FIXABLE_PLEX_COUNT];
            // Footnote text comes right after the main text, so CcpText alone gives the starting
            // CP, e.g. 1000 when the body holds 1000 characters.
            this.m_FldRecord = new BuildableWordRecordFLD(REC_PlcffldFtn, this.m_FIB.LcbPlcffldFtn, this.m_TableStream, this.m_FIB.FcPlcffldFtn, (int) this.m_FIB.CcpText, 2);
            this.m_FixableRecords[REC_PlcffldFtn] = this.m_FldRecord;
            this.readPlexOfCPs(REC_PlcffndTxt, this.m_FIB.LcbPlcffndTxt, 0, this.m_FIB.FcPlcffndTxt);
            // The third argument is the byte size of each entry's data; 6 and 0x12 differ per
            // plex.
            this.readPlexOfCPs(REC_PlcfbkdFtn, this.m_FIB.LcbPlcfBkdFtn, 6, this.m_FIB.FcPlcfBkdFtn);
            this.readPlexOfCPs(REC_PlcfpgdFtn, this.m_FIB.LcbPlcfPgdFtn, 0x12, this.m_FIB.FcPlcfPgdFtn);
        }

        internal override void setOffsetForPLex(int aPLexIndex, long aNewOffset)
        {
            // Field-plex offsets go to FcPlcffldFtn; any other index is SubDocument's.
            if (aPLexIndex == REC_PlcffldFtn)
            {
                this.m_FIB.FcPlcffldFtn = aNewOffset;
            }
            else
            {
                base.setOffsetForPLex(aPLexIndex, aNewOffset);
            }
        }

        internal override void setSizeForPLex(int aPLexIndex, long aNewSize)
        {
            if (aPLexIndex == REC_PlcffldFtn)
            {
                this.m_FIB.LcbPlcffldFtn = aNewSize;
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
                // Backed by CcpFtn, which also feeds the starting-CP sums of the later parts.
                return this.m_FIB.CcpFtn;
            }
            set
            {
                this.m_FIB.CcpFtn = value;
            }
        }
    }
}
