namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// Endnote part. Slots follow the REC_ constants, and the array size in init and
    /// FixablePlexCount must both stay 4.
    /// </summary>
    internal class DocumentEndnote : SubDocument
    {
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
            this.m_FixableRecords = new FixablePLexCPs[4];
            // Endnote text follows body, footnote, header and annotation text, so its base CP is
            // their sum, e.g. 1000 + 200 + 50 + 30 = 1280. The int cast assumes the sum fits.
            int textLength = (int) ((((this.m_FIB.CcpText + this.m_FIB.CcpFtn) + this.m_FIB.CcpHdd) + this.m_FIB.CcpAtn));
            this.m_FldRecord = new BuildableWordRecordFLD(0, this.m_FIB.LcbPlcffldEdn, this.m_TableStream, this.m_FIB.FcPlcffldEdn, textLength, 5);
            this.m_FixableRecords[0] = this.m_FldRecord;
            this.readPlexOfCPs(1, this.m_FIB.LcbPlcfendTxt, 0, this.m_FIB.FcPlcfendTxt);
            this.readPlexOfCPs(2, this.m_FIB.LcbPlcfBkdEdn, 6, this.m_FIB.FcPlcfBkdEdn);
            this.readPlexOfCPs(3, this.m_FIB.LcbPlcfPgdEdn, 0x12, this.m_FIB.FcPlcfPgdEdn);
        }

        internal override void setOffsetForPLex(int aPLexIndex, long aNewOffset)
        {
            // Only the field table in slot 0 writes a FIB field here; slots 1 to 3 use the base
            // mapping.
            if (aPLexIndex == 0)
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
            if (aPLexIndex == 0)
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
                return 4;
            }
        }

        protected override long TextLength
        {
            get
            {
                return this.m_FIB.CcpEdn;
            }
            set
            {
                this.m_FIB.CcpEdn = value;
            }
        }
    }
}
