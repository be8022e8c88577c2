/*
 * Handles the header part of a Word binary file. init reads a field plex, a header plex and a
 * shape plex into three slots, taking offsets and sizes from the FIB. The set overrides write the
 * field plex's position to its FIB fields and pass other indices to SubDocument. TextLength reads
 * CcpHdd.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    internal class DocumentHeader : SubDocument
    {
        /// <summary>
        /// Length of m_FixableRecords, matching the three REC_ slot indices.
        /// </summary>
        internal const int FIXABLE_PLEX_COUNT = 3;
        internal const int REC_PlcffldHeader = 0;
        internal const int REC_PlcfHdd = 1;
        internal const int REC_PlcspaHeader = 2;

        internal DocumentHeader(StreamNavigator aMainStreamNav, StreamNavigator aTableStreamNav, WordRecordFIB aFIB) : base(aMainStreamNav, aTableStreamNav, aFIB)
        {
        }

        internal override void init()
        {
            this.m_FixableRecords = new FixablePLexCPs[FIXABLE_PLEX_COUNT];
            // Header text follows the main and footnote text, so those two counts give its
            // starting CP; e.g. 1000 + 50 gives 1050.
            int textLength = (int) (this.m_FIB.CcpText + this.m_FIB.CcpFtn);
            this.m_FldRecord = new BuildableWordRecordFLD(REC_PlcffldHeader, this.m_FIB.LcbPlcffldHeader, this.m_TableStream, this.m_FIB.FcPlcffldHeader, textLength, 3);
            this.m_FixableRecords[REC_PlcffldHeader] = this.m_FldRecord;
            this.readPlexOfCPs(REC_PlcfHdd, this.m_FIB.LcbPlcfhdd, 0, this.m_FIB.FcPlcfhdd);
            // 0x1a is the per-entry data size for this plex, the same size DocumentMain uses for
            // its own shape plex.
            this.readPlexOfCPs(REC_PlcspaHeader, this.m_FIB.LcbPlcspaHeader, 0x1a, this.m_FIB.FcPlcspaHeader);
        }

        internal override void setOffsetForPLex(int aPLexIndex, long aNewOffset)
        {
            // Only the field plex is handled here.
            if (aPLexIndex == REC_PlcffldHeader)
            {
                this.m_FIB.FcPlcffldHeader = aNewOffset;
            }
            else
            {
                base.setOffsetForPLex(aPLexIndex, aNewOffset);
            }
        }

        internal override void setSizeForPLex(int aPLexIndex, long aNewSize)
        {
            if (aPLexIndex == REC_PlcffldHeader)
            {
                this.m_FIB.LcbPlcffldHeader = aNewSize;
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
                // The getter reads CcpHdd and the setter writes CcpHeader.
                return this.m_FIB.CcpHdd;
            }
            set
            {
                this.m_FIB.CcpHeader = value;
            }
        }
    }
}
