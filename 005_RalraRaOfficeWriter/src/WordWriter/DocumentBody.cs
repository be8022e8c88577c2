/*
 * Handles the main body text of a Word binary file, the part whose character positions start at
 * zero. init loads a field plex and one other CP plex into a two-slot array. update walks that
 * array with a PieceTableLookup: it corrects each plex's CPs, then writes it back to the table
 * stream. Rebuilt plexes are appended and have their new offset and size stored in the FIB.
 * Finally CcpText is adjusted by how much the body's end position moved.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    internal class DocumentBody : SubDocument
    {
        /// <summary>
        /// Slot 0 is the field plex and slot 1 the other plex. init, the set overrides and
        /// FixablePlexCount use the literals 0, 1 and 2, not these constants, so renumbering means
        /// editing both.
        /// </summary>
        internal const int FIXABLE_PLEX_COUNT = 2;
        internal const int REC_PlcffldMom = 0;
        internal const int REC_PlcUnk2003_19 = 1;

        internal DocumentBody(StreamNavigator aMainStreamNav, StreamNavigator aTableStreamNav, WordRecordFIB aFIB) : base(aMainStreamNav, aTableStreamNav, aFIB)
        {
        }

        internal override void init()
        {
            this.m_FixableRecords = new FixablePLexCPs[2];
            // The body starts at CP 0, so 0 is passed where the other parts pass their starting
            // CP; update tests m_BaseCP for that zero.
            this.m_FldRecord = new BuildableWordRecordFLD(0, this.m_FIB.LcbPlcffldMom, this.m_TableStream, this.m_FIB.FcPlcffldMom, 0, 1);
            this.m_FixableRecords[0] = this.m_FldRecord;
            this.readPlexOfCPs(1, this.m_FIB.LcbUnknown2003_19, 6, this.m_FIB.FcUnknown2003_19);
        }

        internal override void setOffsetForPLex(int aPLexIndex, long aNewOffset)
        {
            if (aPLexIndex == 0)
            {
                this.m_FIB.FcPlcffldMom = aNewOffset;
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
                this.m_FIB.LcbPlcffldMom = aNewSize;
            }
            else
            {
                base.setSizeForPLex(aPLexIndex, aNewSize);
            }
        }

        /// <summary>
        /// Needs init to have run: with no record array the method returns and changes nothing.
        /// </summary>
        internal override void update(PieceTableLookup aLookUp)
        {
            if (this.m_FixableRecords == null)
            {
                return;
            }
            // A zero base CP needs no lookup and gets a correction of 0. Any other base shift is
            // subtracted from the end shift below, so only growth inside this text counts.
            int baseCorrection = (this.m_FldRecord.m_BaseCP == 0) ? 0 : aLookUp.getCPCorrection(this.m_FldRecord.m_BaseCP);
            for (int index = 0; index < this.m_FixableRecords.Length; index++)
            {
                FixablePLexCPs record = this.m_FixableRecords[index];
                if (record == null)
                {
                    continue;
                }
                // Buildable plexes are corrected first so the rebuilt record carries the new CPs.
                // The record is then appended to the end of the table stream, and the offset
                // addLast returns is written to the FIB.
                if (record is BuildableFixablePLexOfCPs)
                {
                    record.update(aLookUp, this.m_FldRecord.m_BaseCP, baseCorrection);
                    WordRecord built = ((BuildableFixablePLexOfCPs) record).buildWordRecord();
                    // When nothing is built, nothing is appended and the FIB keeps its old offset
                    // and size for this slot.
                    if (built != null)
                    {
                        this.setSizeForPLex(index, built.getRecSize());
                        long offset = this.m_TableStreamNav.addLast(built);
                        this.setOffsetForPLex(index, offset);
                    }
                }
                else
                {
                    // Other plexes are corrected and re-added at their existing RecordOffset, so
                    // their FIB pointers do not change.
                    record.update(aLookUp, this.m_FldRecord.m_BaseCP, baseCorrection);
                    this.m_TableStreamNav.add(record.RecordOffset, record);
                }
            }
            // New length = old length + (end correction − base correction); e.g. length 100, base
            // correction 0, correction 7 at CP 100 gives 107.
            long textLength = this.TextLength;
            int endCorrection = aLookUp.getCPCorrection((int) (textLength + this.m_FldRecord.m_BaseCP));
            this.TextLength = textLength + (endCorrection - baseCorrection);
        }

        internal override int FixablePlexCount
        {
            get
            {
                return 2;
            }
        }

        protected override long TextLength
        {
            get
            {
                return this.m_FIB.CcpText;
            }
            set
            {
                this.m_FIB.CcpText = value;
            }
        }
    }
}
