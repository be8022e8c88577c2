/*
 * Handles the header text-box part of a Word binary file. init reads a field plex, a text plex and
 * one more CP plex, using the offsets and sizes the FIB holds. The set overrides write the field
 * plex's position to its own FIB fields and pass other indices to SubDocument. TextLength maps
 * onto CcpHeaderTxbx.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    internal class DocumentHeaderTextbox : SubDocument
    {
        /// <summary>
        /// Length of m_FixableRecords; the three REC_ constants are its slot indices.
        /// </summary>
        internal const int FIXABLE_PLEX_COUNT = 3;
        internal const int REC_PlcfbkdHeaderTxbx = 2;
        internal const int REC_PlcffldHeaderTxbx = 0;
        internal const int REC_PlcfhdrtxbxTxt = 1;

        internal DocumentHeaderTextbox(StreamNavigator aMainStreamNav, StreamNavigator aTableStreamNav, WordRecordFIB aFIB) : base(aMainStreamNav, aTableStreamNav, aFIB)
        {
        }

        internal override void init()
        {
            this.m_FixableRecords = new FixablePLexCPs[FIXABLE_PLEX_COUNT];
            // This text follows the main, footnote, header, annotation, endnote and text-box text,
            // so those six counts are summed for the starting CP; e.g. 1000 + 50 + 200 + 30 + 40 +
            // 80 gives 1400.
            int textLength = (int) ((((((this.m_FIB.CcpText + this.m_FIB.CcpFtn) + this.m_FIB.CcpHdd) + this.m_FIB.CcpAtn) + this.m_FIB.CcpEdn) + this.m_FIB.CcpTxbx));
            this.m_FldRecord = new BuildableWordRecordFLD(REC_PlcffldHeaderTxbx, this.m_FIB.LcbPlcffldHeaderTxbx, this.m_TableStream, this.m_FIB.FcPlcffldHeaderTxbx, textLength, 7);
            this.m_FixableRecords[REC_PlcffldHeaderTxbx] = this.m_FldRecord;
            // 0x16 and 6 are the per-entry data sizes of the two plexes read here.
            this.readPlexOfCPs(REC_PlcfhdrtxbxTxt, this.m_FIB.LcbPlcfhdrtxbxTxt, 0x16, this.m_FIB.FcPlcfhdrtxbxTxt);
            this.readPlexOfCPs(REC_PlcfbkdHeaderTxbx, this.m_FIB.LcbPlcfBkdHeaderTxbx, 6, this.m_FIB.FcPlcfBkdHeaderTxbx);
        }

        internal override void setOffsetForPLex(int aPLexIndex, long aNewOffset)
        {
            // Only the field plex is handled here; other indices go to SubDocument.
            if (aPLexIndex == REC_PlcffldHeaderTxbx)
            {
                this.m_FIB.FcPlcffldHeaderTxbx = aNewOffset;
            }
            else
            {
                base.setOffsetForPLex(aPLexIndex, aNewOffset);
            }
        }

        internal override void setSizeForPLex(int aPLexIndex, long aNewSize)
        {
            if (aPLexIndex == REC_PlcffldHeaderTxbx)
            {
                this.m_FIB.LcbPlcffldHeaderTxbx = aNewSize;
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
                // Read and written through CcpHeaderTxbx, so an update's length change is stored
                // there.
                return this.m_FIB.CcpHeaderTxbx;
            }
            set
            {
                this.m_FIB.CcpHeaderTxbx = value;
            }
        }
    }
}
