/*
 * Gives the shared SubDocument machinery the annotation part of a Word binary file. init reads a
 * field plex and one CP plex from the table stream at the offsets and sizes the FIB holds. The two
 * set overrides write a moved field plex's position back to the FIB and pass every other index to
 * SubDocument. TextLength maps straight onto the FIB's CcpAtn, so length changes made through it
 * go into the FIB.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    internal class DocumentAnnotation : SubDocument
    {
        /// <summary>
        /// Length of m_FixableRecords; the REC_ constants are slot indices into that array, so a
        /// new plex needs an index below this count.
        /// </summary>
        internal const int FIXABLE_PLEX_COUNT = 2;
        internal const int REC_PlcfandTxt = 1;
        internal const int REC_PlcffldAtn = 0;

        internal DocumentAnnotation(StreamNavigator aMainStreamNav, StreamNavigator aTableStreamNav, WordRecordFIB aFIB) : base(aMainStreamNav, aTableStreamNav, aFIB)
        {
        }

        internal override void init()
        {
            this.m_FixableRecords = new FixablePLexCPs[FIXABLE_PLEX_COUNT];
            // The text of this part follows the main, footnote and header text in the shared
            // character positions, so their FIB counts are summed; e.g. 1000 + 50 + 200 gives
            // 1250.
            int textLength = (int) ((this.m_FIB.CcpText + this.m_FIB.CcpFtn) + this.m_FIB.CcpHdd);
            this.m_FldRecord = new BuildableWordRecordFLD(REC_PlcffldAtn, this.m_FIB.LcbPlcffldAtn, this.m_TableStream, this.m_FIB.FcPlcffldAtn, textLength, 4);
            this.m_FixableRecords[REC_PlcffldAtn] = this.m_FldRecord;
            this.readPlexOfCPs(REC_PlcfandTxt, this.m_FIB.LcbPlcfandTxt, 0, this.m_FIB.FcPlcfandTxt);
        }

        internal override void setOffsetForPLex(int aPLexIndex, long aNewOffset)
        {
            // Only the field plex has a dedicated FIB field written here.
            if (aPLexIndex == REC_PlcffldAtn)
            {
                this.m_FIB.FcPlcffldAtn = aNewOffset;
            }
            else
            {
                base.setOffsetForPLex(aPLexIndex, aNewOffset);
            }
        }

        internal override void setSizeForPLex(int aPLexIndex, long aNewSize)
        {
            if (aPLexIndex == REC_PlcffldAtn)
            {
                this.m_FIB.LcbPlcffldAtn = aNewSize;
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
                return this.m_FIB.CcpAtn;
            }
            set
            {
                this.m_FIB.CcpAtn = value;
            }
        }
    }
}
