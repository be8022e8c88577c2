/*
 * Collects the CP plexes that belong to the main document: note and annotation references, section
 * descriptors, bookmarks, proofing marks, shapes and controls. init reads each from the table
 * stream into a fixed slot, using the FIB's offset and size pairs. The field record is created
 * empty and never placed in the array. For eight slots the set overrides write new positions and
 * sizes to FIB fields chosen by index; the rest go to SubDocument. TextLength is fixed at zero, so
 * a length adjustment does nothing here.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
    internal class DocumentMain : SubDocument
    {
        /// <summary>
        /// 0x23 gives 35 slots. The REC_ constants fill 29 of them; slots 0, 9, 13, 16, 25 and 30
        /// are never assigned and stay null.
        /// </summary>
        internal const int FIXABLE_PLEX_COUNT = 0x23;
        /// <summary>
        /// Slot 0 is unused: m_FldRecord is not stored in the array.
        /// </summary>
        internal const int REC_Dummy = 0;
        internal const int REC_PlcfandRef = 2;
        internal const int REC_PlcfAsumy = 20;
        internal const int REC_PlcfAtnbkf = 10;
        internal const int REC_PlcfAtnbkl = 11;
        internal const int REC_PlcfbkdMom = 0x12;
        internal const int REC_Plcfbkf = 7;
        internal const int REC_Plcfbkl = 8;
        internal const int REC_PlcfendRef = 3;
        internal const int REC_PlcffndRef = 1;
        internal const int REC_Plcfglsy = 6;
        internal const int REC_Plcfgram = 15;
        internal const int REC_Plcflad = 0x1a;
        internal const int REC_Plcfocx = 0x22;
        internal const int REC_PlcfpgdMom = 0x13;
        internal const int REC_Plcfphe = 5;
        internal const int REC_PlcfSea = 0x16;
        internal const int REC_Plcfsed = 4;
        internal const int REC_Plcfspl = 14;
        internal const int REC_PlcfTch = 12;
        internal const int REC_PlcfWkb = 0x15;
        internal const int REC_PlcspaMom = 0x1b;
        internal const int REC_PlcUnk2003_02 = 0x20;
        internal const int REC_PlcUnk2003_03 = 0x21;
        internal const int REC_PlcUnk2003_06 = 0x1c;
        internal const int REC_PlcUnk2003_07 = 0x1d;
        internal const int REC_PlcUnk2003_13 = 0x1f;
        internal const int REC_PlcUnkXP_07 = 0x17;
        internal const int REC_PlcUnkXP_09 = 0x18;
        internal const int REC_PlcUnkXP_24 = 0x11;

        internal DocumentMain(StreamNavigator aMainStreamNav, StreamNavigator aTableStreamNav, WordRecordFIB aFIB) : base(aMainStreamNav, aTableStreamNav, aFIB)
        {
        }

        internal override void init()
        {
            this.m_FixableRecords = new FixablePLexCPs[FIXABLE_PLEX_COUNT];
            // Uses the three-argument constructor instead of the FIB-driven one the other parts
            // use, so no field plex is read for this part.
            this.m_FldRecord = new BuildableWordRecordFLD(0, 0L, 0);
            long aLength = 0L;
            this.readPlexOfCPs(REC_PlcffndRef, this.m_FIB.LcbPlcffndRef(), 0, this.m_FIB.FcPlcffndRef);
            this.readPlexOfCPs(REC_PlcfandRef, this.m_FIB.LcbPlcfandRef, 30, this.m_FIB.FcPlcfandRef);
            // The section plex becomes a WordRecordSED, created only when the FIB gives it a
            // positive length; otherwise slot 4 stays null.
            if ((aLength = this.m_FIB.LcbPlcfsed) > 0L)
            {
                WordRecordSED rsed2 = new WordRecordSED(aLength, this.m_TableStream, this.m_FIB.FcPlcfsed);
                this.m_FixableRecords[REC_Plcfsed] = rsed2;
            }
            this.readPlexOfCPs(REC_Plcfphe, this.m_FIB.LcbPlcfphe, 12, this.m_FIB.FcPlcfphe);
            this.readPlexOfCPs(REC_Plcfglsy, this.m_FIB.LcbPlcfglsy, 0, this.m_FIB.FcPlcfglsy);
            this.readPlexOfCPs(REC_Plcfbkf, this.m_FIB.LcbPlcfbkf, 4, this.m_FIB.FcPlcfbkf);
            this.readPlexOfCPs(REC_Plcfbkl, this.m_FIB.LcbPlcfbkl, 0, this.m_FIB.FcPlcfbkl);
            this.readPlexOfCPs(REC_PlcfAtnbkf, this.m_FIB.LcbPlcfAtnbkf, 4, this.m_FIB.FcPlcfAtnbkf);
            this.readPlexOfCPs(REC_PlcfAtnbkl, this.m_FIB.LcbPlcfAtnbkl, 0, this.m_FIB.FcPlcfAtnbkl);
            this.readPlexOfCPs(REC_PlcfendRef, this.m_FIB.LcbPlcfendRef, 0, this.m_FIB.FcPlcfendRef);
            // These four plexes go through readBuildablePlexOfCPs and so can be rebuilt, not just
            // patched in place. The final flag is true for the first two and false for the other
            // two.
            this.readBuildablePlexOfCPs(REC_PlcfTch, this.m_FIB.LcbPlcfTch, FileStructure.STRUCT_TCH_SIZE, this.m_FIB.FcPlcfTch, true);
            this.readBuildablePlexOfCPs(REC_Plcfocx, this.m_FIB.LcbPlcfocx, 4, this.m_FIB.FcPlcfocx, true);
            // The third argument is the byte size of each entry's data; FileStructure supplies it
            // for the TCh, spelling and grammar plexes.
            this.readPlexOfCPs(REC_Plcfspl, this.m_FIB.LcbPlcfspl, FileStructure.STRUCT_SPL_SIZE, this.m_FIB.FcPlcfspl);
            this.readPlexOfCPs(REC_Plcfgram, this.m_FIB.LcbPlcfgram, FileStructure.STRUCT_GRAM_SIZE, this.m_FIB.FcPlcfgram);
            this.readBuildablePlexOfCPs(REC_PlcUnkXP_24, this.m_FIB.LcbUnknownXP_24, 2, this.m_FIB.FcUnknownXP_24, false);
            this.readPlexOfCPs(REC_PlcfbkdMom, this.m_FIB.LcbPlcfBkdMom, 6, this.m_FIB.FcPlcfBkdMom);
            this.readPlexOfCPs(REC_PlcfpgdMom, this.m_FIB.LcbPlcfPgdMom, 0x12, this.m_FIB.FcPlcfPgdMom);
            this.readPlexOfCPs(REC_PlcfAsumy, this.m_FIB.LcbPlcfasumy, 2, this.m_FIB.FcPlcfasumy);
            this.readPlexOfCPs(REC_PlcfWkb, this.m_FIB.LcbPlcfwkb, 12, this.m_FIB.FcPlcfwkb);
            this.readPlexOfCPs(REC_PlcfSea, this.m_FIB.LcbPlcfsea, 6, this.m_FIB.FcPlcfsea);
            this.readPlexOfCPs(REC_PlcUnkXP_07, this.m_FIB.LcbUnknownXP_07, 6, this.m_FIB.FcUnknownXP_07);
            this.readPlexOfCPs(REC_PlcUnkXP_09, this.m_FIB.LcbUnknownXP_09, 4, this.m_FIB.FcUnknownXP_09);
            this.readPlexOfCPs(REC_Plcflad, this.m_FIB.LcbPlcflad, 2, this.m_FIB.FcPlcflad);
            this.readBuildablePlexOfCPs(REC_PlcspaMom, this.m_FIB.LcbPlcspaMom, 0x1a, this.m_FIB.FcPlcspaMom, false);
            this.readPlexOfCPs(REC_PlcUnk2003_06, this.m_FIB.LcbUnknown2003_06, 6, this.m_FIB.FcUnknown2003_06);
            this.readPlexOfCPs(REC_PlcUnk2003_07, this.m_FIB.LcbUnknown2003_07, 0, this.m_FIB.FcUnknown2003_07);
            this.readPlexOfCPs(REC_PlcUnk2003_13, this.m_FIB.LcbUnknown2003_13, 0x1c, this.m_FIB.FcUnknown2003_13);
            this.readPlexOfCPs(REC_PlcUnk2003_02, this.m_FIB.LcbUnknown2003_02, 4, this.m_FIB.FcUnknown2003_02);
            this.readPlexOfCPs(REC_PlcUnk2003_03, this.m_FIB.LcbUnknown2003_03, 0, this.m_FIB.FcUnknown2003_03);
        }

        internal override void setOffsetForPLex(int aPLexIndex, long aNewOffset)
        {
            // Each case writes to a FIB offset field picked by slot index and returns, so
            // SubDocument sees only the indices not listed.
            switch (aPLexIndex)
            {
                case REC_Plcfsed:
                    // The offset goes to FcSED, while init reads this plex from FcPlcfsed.
                    this.m_FIB.FcSED = aNewOffset;
                    return;

                case REC_PlcfTch:
                    this.m_FIB.FcTCh = aNewOffset;
                    return;

                case REC_PlcUnkXP_24:
                    this.m_FIB.FcUnknownXP_24 = aNewOffset;
                    return;

                case REC_PlcfbkdMom:
                    this.m_FIB.FcBkdMom = aNewOffset;
                    return;

                case REC_PlcUnkXP_07:
                    this.m_FIB.FcUnknownXP_07 = aNewOffset;
                    return;

                case REC_PlcUnkXP_09:
                    this.m_FIB.FcUnknownXP_09 = aNewOffset;
                    return;

                case REC_PlcspaMom:
                    this.m_FIB.FcFSPAMOM = aNewOffset;
                    return;

                case REC_Plcfocx:
                    this.m_FIB.FcOcx = aNewOffset;
                    return;
            }
            base.setOffsetForPLex(aPLexIndex, aNewOffset);
        }

        internal override void setSizeForPLex(int aPLexIndex, long aNewSize)
        {
            // Mirrors setOffsetForPLex case for case, so a slot added to one switch needs the
            // matching case in the other.
            switch (aPLexIndex)
            {
                case REC_Plcfsed:
                    // The size goes to LcbSED, while init reads this plex's length from
                    // LcbPlcfsed.
                    this.m_FIB.LcbSED = aNewSize;
                    return;

                case REC_PlcfTch:
                    this.m_FIB.LcbTCh = aNewSize;
                    return;

                case REC_PlcUnkXP_24:
                    this.m_FIB.LcbUnknownXP_24 = aNewSize;
                    return;

                case REC_PlcfbkdMom:
                    this.m_FIB.LcbBkdMom = aNewSize;
                    return;

                case REC_PlcUnkXP_07:
                    this.m_FIB.LcbUnknownXP_07 = aNewSize;
                    return;

                case REC_PlcUnkXP_09:
                    this.m_FIB.LcbUnknownXP_09 = aNewSize;
                    return;

                case REC_PlcspaMom:
                    this.m_FIB.LcbFSPAMOM = aNewSize;
                    return;

                case REC_Plcfocx:
                    this.m_FIB.LcbOcx = aNewSize;
                    return;
            }
            base.setSizeForPLex(aPLexIndex, aNewSize);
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
                // Always 0, and the setter drops its value, so nothing computed from this length
                // reaches the FIB.
                return 0L;
            }
            set
            {
            }
        }
    }
}
