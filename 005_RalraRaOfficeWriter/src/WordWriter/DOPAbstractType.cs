/*
 * Every field reads and writes one byte buffer through get and put, which handle 1, 2 or 4-byte
 * little-endian units. Flags and bit fields do a read-modify-write on the whole unit, so the other
 * bits that share it survive a set. fillFields replaces the buffer with the bytes read; RecordSize
 * and serialize give back its current length and contents. Reading past the end gives 0, and
 * writing past the end lengthens the buffer. The three dates bypass get and put and work on the
 * buffer directly.
 */
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// The document properties (DOP) of the table stream. The bytes read are kept whole and the
    /// properties read and write their fields in place (Word 97 base, Dop2000, Dop2002, Dop2003
    /// parts), so fields no property covers are written back unchanged.
    /// </summary>
    internal abstract class DOPAbstractType
    {
        /// <summary>The smallest DOP this model reads (Dop2000 and its predecessors).</summary>
        public static int Size
        {
            // A fixed 544 bytes. RecordSize gives the length of the buffer actually held, which
            // can be shorter or longer.
            get { return 544; }
        }

        /// <summary>
        /// A model created without fillFields starts as 544 zero bytes.
        /// </summary>
        private sbyte[] _dop = new sbyte[544];

        protected void fillFields(sbyte[] data, int offset)
        {
            // Takes every byte from offset to the end of data, so the caller's array length sets
            // the DOP length. The buffer is replaced, not merged.
            _dop = new sbyte[data.Length - offset];
            System.Array.Copy(data, offset, _dop, 0, _dop.Length);
        }

        /// <summary>The length of the DOP as it is written.</summary>
        public int RecordSize
        {
            // Can exceed the length read, because put grows the buffer when a later-version field
            // is set.
            get { return _dop.Length; }
        }

        /// <summary>
        /// data needs RecordSize bytes free from offset.
        /// </summary>
        public void serialize(sbyte[] data, int offset)
        {
            System.Array.Copy(_dop, 0, data, offset, _dop.Length);
        }

        /// <summary>
        /// Width 1 and 2 give unsigned values. Any other width reads 4 bytes as a signed int. The
        /// bounds check uses the width as given.
        /// </summary>
        private int get(int offset, int width)
        {
            // Fields of a later DOP version than the file's read as 0.
            if (offset + width > _dop.Length) return 0;
            switch (width)
            {
                case 1: return _dop[offset] & 0xff;
                case 2: return LittleEndian.getShort(_dop, offset) & 0xffff;
                default: return LittleEndian.getInt(_dop, offset);
            }
        }

        private void put(int offset, int width, int value)
        {
            // Setting a field of a later DOP version lengthens the DOP to hold it.
            if (offset + width > _dop.Length)
            {
                // The new length is exactly offset + width. Bytes between the old end and offset
                // are zero. Example: a 544-byte DOP set at offset 548 with width 2 grows to 550
                // bytes, and bytes 544–547 become 0.
                sbyte[] longer = new sbyte[offset + width];
                System.Array.Copy(_dop, longer, _dop.Length);
                _dop = longer;
            }
            switch (width)
            {
                // Only the low byte, or the low 16 bits, of value is stored.
                case 1: _dop[offset] = (sbyte) value; break;
                case 2: LittleEndian.putShort(_dop, offset, (short) value); break;
                default: LittleEndian.putInt(_dop, offset, value); break;
            }
        }

        private bool getFlag(int offset, int width, int mask)
        {
            return (get(offset, width) & mask) != 0;
        }

        private void setFlag(int offset, int width, int mask, bool value)
        {
            // Read-modify-write keeps the other bits of the unit. Clearing a flag past the end
            // still calls put, so the buffer grows to hold a 0.
            int v = get(offset, width);
            put(offset, width, value ? v | mask : v & ~mask);
        }

        private int getBits(int offset, int width, int mask)
        {
            // shift is the position of the lowest set bit in mask, so the field reads back
            // starting at bit 0.
            int shift = 0;
            while (((mask >> shift) & 1) == 0) shift++;
            // Example: mask 0xFF8 gives shift 3; with a word of 0x0123, (0x0123 & 0xFF8) >> 3 =
            // 0x120 >> 3 = 36.
            return (get(offset, width) & mask) >> shift;
        }

        private void setBits(int offset, int width, int mask, int value)
        {
            int shift = 0;
            while (((mask >> shift) & 1) == 0) shift++;
            // The value is shifted into place and masked, so bits that do not fit are dropped.
            // Example: WvkSaved (mask 0x7) set to 9 stores 1. Bits outside the mask are kept.
            put(offset, width, (get(offset, width) & ~mask) | ((value << shift) & mask));
        }

        /// <summary>
        /// The dates are 4 bytes each at 20, 24 and 28. They go straight to the buffer, with no
        /// length check and no growth.
        /// </summary>
        public POIDateAndTime DttmCreated
        {
            get { return new POIDateAndTime(_dop, 20); }
            set { value.serialize(_dop, 20); }
        }

        public POIDateAndTime DttmRevised
        {
            get { return new POIDateAndTime(_dop, 24); }
            set { value.serialize(_dop, 24); }
        }

        public POIDateAndTime DttmLastPrint
        {
            get { return new POIDateAndTime(_dop, 28); }
            set { value.serialize(_dop, 28); }
        }

        /// <summary>
        /// These flags sit in single bytes at offsets 0, 5, 6 and 7, each tested by its own mask.
        /// </summary>
        public bool FFacingPages { get { return getFlag(0, 1, unchecked((int) 0x1)); } set { setFlag(0, 1, unchecked((int) 0x1), value); } }
        public bool FWidowControl { get { return getFlag(0, 1, unchecked((int) 0x2)); } set { setFlag(0, 1, unchecked((int) 0x2), value); } }
        public bool FHyphCapitals { get { return getFlag(5, 1, unchecked((int) 0x8)); } set { setFlag(5, 1, unchecked((int) 0x8), value); } }
        public bool FAutoHyphen { get { return getFlag(5, 1, unchecked((int) 0x10)); } set { setFlag(5, 1, unchecked((int) 0x10), value); } }
        public bool FLinkStyles { get { return getFlag(5, 1, unchecked((int) 0x40)); } set { setFlag(5, 1, unchecked((int) 0x40), value); } }
        public bool FRevMarking { get { return getFlag(5, 1, unchecked((int) 0x80)); } set { setFlag(5, 1, unchecked((int) 0x80), value); } }
        public bool FBackup { get { return getFlag(6, 1, unchecked((int) 0x1)); } set { setFlag(6, 1, unchecked((int) 0x1), value); } }
        public bool FPagHidden { get { return getFlag(6, 1, unchecked((int) 0x4)); } set { setFlag(6, 1, unchecked((int) 0x4), value); } }
        public bool FPagResults { get { return getFlag(6, 1, unchecked((int) 0x8)); } set { setFlag(6, 1, unchecked((int) 0x8), value); } }
        public bool FLockAtn { get { return getFlag(6, 1, unchecked((int) 0x10)); } set { setFlag(6, 1, unchecked((int) 0x10), value); } }
        public bool FMirrorMargins { get { return getFlag(6, 1, unchecked((int) 0x20)); } set { setFlag(6, 1, unchecked((int) 0x20), value); } }
        public bool FProtEnabled { get { return getFlag(7, 1, unchecked((int) 0x2)); } set { setFlag(7, 1, unchecked((int) 0x2), value); } }
        public bool FDispFormFldSel { get { return getFlag(7, 1, unchecked((int) 0x4)); } set { setFlag(7, 1, unchecked((int) 0x4), value); } }
        public bool FRMView { get { return getFlag(7, 1, unchecked((int) 0x8)); } set { setFlag(7, 1, unchecked((int) 0x8), value); } }
        public bool FRMPrint { get { return getFlag(7, 1, unchecked((int) 0x10)); } set { setFlag(7, 1, unchecked((int) 0x10), value); } }
        public bool FLockRev { get { return getFlag(7, 1, unchecked((int) 0x40)); } set { setFlag(7, 1, unchecked((int) 0x40), value); } }
        /// <summary>
        /// Three flags in the 16-bit word at 54. Setting one rewrites the whole word with the
        /// others unchanged.
        /// </summary>
        public bool FPrintFormData { get { return getFlag(54, 2, unchecked((int) 0x400)); } set { setFlag(54, 2, unchecked((int) 0x400), value); } }
        public bool FSaveFormData { get { return getFlag(54, 2, unchecked((int) 0x800)); } set { setFlag(54, 2, unchecked((int) 0x800), value); } }
        public bool FShadeFormData { get { return getFlag(54, 2, unchecked((int) 0x1000)); } set { setFlag(54, 2, unchecked((int) 0x1000), value); } }
        /// <summary>
        /// Flags in the 32-bit word at 84. The 508 group below repeats many of the same names with
        /// a 2K suffix, in a separate word, so the two groups are set independently.
        /// </summary>
        public bool FNoTabForInd { get { return getFlag(84, 4, unchecked((int) 0x1)); } set { setFlag(84, 4, unchecked((int) 0x1), value); } }
        public bool FNoSpaceRaiseLower { get { return getFlag(84, 4, unchecked((int) 0x2)); } set { setFlag(84, 4, unchecked((int) 0x2), value); } }
        public bool FSupressSpdfAfterPageBreak { get { return getFlag(84, 4, unchecked((int) 0x4)); } set { setFlag(84, 4, unchecked((int) 0x4), value); } }
        public bool FWrapTrailSpaces { get { return getFlag(84, 4, unchecked((int) 0x8)); } set { setFlag(84, 4, unchecked((int) 0x8), value); } }
        public bool FMapPrintTextColor { get { return getFlag(84, 4, unchecked((int) 0x10)); } set { setFlag(84, 4, unchecked((int) 0x10), value); } }
        public bool FNoColumnBalance { get { return getFlag(84, 4, unchecked((int) 0x20)); } set { setFlag(84, 4, unchecked((int) 0x20), value); } }
        public bool FConvMailMergeEsc { get { return getFlag(84, 4, unchecked((int) 0x40)); } set { setFlag(84, 4, unchecked((int) 0x40), value); } }
        public bool FSupressTopSpacing { get { return getFlag(84, 4, unchecked((int) 0x80)); } set { setFlag(84, 4, unchecked((int) 0x80), value); } }
        public bool FShowBreaksInFrames { get { return getFlag(84, 4, unchecked((int) 0x400)); } set { setFlag(84, 4, unchecked((int) 0x400), value); } }
        public bool FSwapBordersFacingPgs { get { return getFlag(84, 4, unchecked((int) 0x800)); } set { setFlag(84, 4, unchecked((int) 0x800), value); } }
        public bool FSuppressTopSPacingMac5 { get { return getFlag(84, 4, unchecked((int) 0x10000)); } set { setFlag(84, 4, unchecked((int) 0x10000), value); } }
        public bool FNoLeading { get { return getFlag(84, 4, unchecked((int) 0x80000)); } set { setFlag(84, 4, unchecked((int) 0x80000), value); } }
        public bool FMWSmallCaps { get { return getFlag(84, 4, unchecked((int) 0x200000)); } set { setFlag(84, 4, unchecked((int) 0x200000), value); } }
        /// <summary>
        /// The word at 410 also holds Lvl in bits 0x1E, so these flags and Lvl share one
        /// read-modify-write unit.
        /// </summary>
        public bool FSnapBorder { get { return getFlag(410, 2, unchecked((int) 0x800)); } set { setFlag(410, 2, unchecked((int) 0x800), value); } }
        public bool FIncludeHeader { get { return getFlag(410, 2, unchecked((int) 0x1000)); } set { setFlag(410, 2, unchecked((int) 0x1000), value); } }
        public bool FIncludeFooter { get { return getFlag(410, 2, unchecked((int) 0x2000)); } set { setFlag(410, 2, unchecked((int) 0x2000), value); } }
        public bool FEnvelopeVis { get { return getFlag(504, 2, unchecked((int) 0x2)); } set { setFlag(504, 2, unchecked((int) 0x2), value); } }
        public bool FNoTabForInd2K { get { return getFlag(508, 4, unchecked((int) 0x1)); } set { setFlag(508, 4, unchecked((int) 0x1), value); } }
        public bool FNoSpaceRaiseLower2K { get { return getFlag(508, 4, unchecked((int) 0x2)); } set { setFlag(508, 4, unchecked((int) 0x2), value); } }
        public bool FSuppressSpBfAfterPgBrk2K { get { return getFlag(508, 4, unchecked((int) 0x4)); } set { setFlag(508, 4, unchecked((int) 0x4), value); } }
        public bool FWrapTrailSpaces2K { get { return getFlag(508, 4, unchecked((int) 0x8)); } set { setFlag(508, 4, unchecked((int) 0x8), value); } }
        public bool FMapPrintTextColor2K { get { return getFlag(508, 4, unchecked((int) 0x10)); } set { setFlag(508, 4, unchecked((int) 0x10), value); } }
        public bool FNoColumnBalance2K { get { return getFlag(508, 4, unchecked((int) 0x20)); } set { setFlag(508, 4, unchecked((int) 0x20), value); } }
        public bool FConvMailMergeEsc2K { get { return getFlag(508, 4, unchecked((int) 0x40)); } set { setFlag(508, 4, unchecked((int) 0x40), value); } }
        public bool FSuppressTopSpacing2K { get { return getFlag(508, 4, unchecked((int) 0x80)); } set { setFlag(508, 4, unchecked((int) 0x80), value); } }
        public bool FShowBreaksInFrames2K { get { return getFlag(508, 4, unchecked((int) 0x400)); } set { setFlag(508, 4, unchecked((int) 0x400), value); } }
        public bool FSwapBordersFacingPgs2K { get { return getFlag(508, 4, unchecked((int) 0x800)); } set { setFlag(508, 4, unchecked((int) 0x800), value); } }
        public bool FLeaveBackSlashAlone2K { get { return getFlag(508, 4, unchecked((int) 0x1000)); } set { setFlag(508, 4, unchecked((int) 0x1000), value); } }
        public bool FExpShRtn2K { get { return getFlag(508, 4, unchecked((int) 0x2000)); } set { setFlag(508, 4, unchecked((int) 0x2000), value); } }
        public bool FDntULTrlSpc2K { get { return getFlag(508, 4, unchecked((int) 0x4000)); } set { setFlag(508, 4, unchecked((int) 0x4000), value); } }
        public bool FSuppressTopSpacingMac52K { get { return getFlag(508, 4, unchecked((int) 0x10000)); } set { setFlag(508, 4, unchecked((int) 0x10000), value); } }
        public bool FNoExtLeading2K { get { return getFlag(508, 4, unchecked((int) 0x80000)); } set { setFlag(508, 4, unchecked((int) 0x80000), value); } }
        public bool FMWSmallCaps2K { get { return getFlag(508, 4, unchecked((int) 0x200000)); } set { setFlag(508, 4, unchecked((int) 0x200000), value); } }
        public bool F2ptExtLeadingOnly2K { get { return getFlag(508, 4, unchecked((int) 0x400000)); } set { setFlag(508, 4, unchecked((int) 0x400000), value); } }
        public bool FTruncFontHeight2K { get { return getFlag(508, 4, unchecked((int) 0x800000)); } set { setFlag(508, 4, unchecked((int) 0x800000), value); } }
        public bool FSubOnSize2K { get { return getFlag(508, 4, unchecked((int) 0x1000000)); } set { setFlag(508, 4, unchecked((int) 0x1000000), value); } }
        public bool FLineWrapLikeWord62K { get { return getFlag(508, 4, unchecked((int) 0x2000000)); } set { setFlag(508, 4, unchecked((int) 0x2000000), value); } }
        public bool FWW6BorderRules2K { get { return getFlag(508, 4, unchecked((int) 0x4000000)); } set { setFlag(508, 4, unchecked((int) 0x4000000), value); } }
        public bool FExactOnTop2K { get { return getFlag(508, 4, unchecked((int) 0x8000000)); } set { setFlag(508, 4, unchecked((int) 0x8000000), value); } }
        public bool FExtraAfter2K { get { return getFlag(508, 4, unchecked((int) 0x10000000)); } set { setFlag(508, 4, unchecked((int) 0x10000000), value); } }
        public bool FWPSpace2K { get { return getFlag(508, 4, unchecked((int) 0x20000000)); } set { setFlag(508, 4, unchecked((int) 0x20000000), value); } }
        public bool FWPJust2K { get { return getFlag(508, 4, unchecked((int) 0x40000000)); } set { setFlag(508, 4, unchecked((int) 0x40000000), value); } }
        /// <summary>
        /// The top bit is given as an unchecked negative mask. The != 0 test and the | and &amp; ~
        /// steps in setFlag work on the sign bit like any other bit.
        /// </summary>
        public bool FPrintMet2K { get { return getFlag(508, 4, unchecked((int) 0x80000000)); } set { setFlag(508, 4, unchecked((int) 0x80000000), value); } }
        public bool FSpLayoutLikeWW82K { get { return getFlag(512, 4, unchecked((int) 0x1)); } set { setFlag(512, 4, unchecked((int) 0x1), value); } }
        public bool FFtnLayoutLikeWW82K { get { return getFlag(512, 4, unchecked((int) 0x2)); } set { setFlag(512, 4, unchecked((int) 0x2), value); } }
        public bool FDontAdjustLineHeightInTable2K { get { return getFlag(512, 4, unchecked((int) 0x8)); } set { setFlag(512, 4, unchecked((int) 0x8), value); } }
        public bool FUseAutospaceForFullWidthAlpha2K { get { return getFlag(512, 4, unchecked((int) 0x20)); } set { setFlag(512, 4, unchecked((int) 0x20), value); } }
        public bool FAlignTablesRowByRow2K { get { return getFlag(512, 4, unchecked((int) 0x40)); } set { setFlag(512, 4, unchecked((int) 0x40), value); } }
        public bool FLayoutRawTableWidth2K { get { return getFlag(512, 4, unchecked((int) 0x80)); } set { setFlag(512, 4, unchecked((int) 0x80), value); } }
        public bool FLayoutTableRowsApart2K { get { return getFlag(512, 4, unchecked((int) 0x100)); } set { setFlag(512, 4, unchecked((int) 0x100), value); } }
        public bool FUseWord97LineBreakingRules2K { get { return getFlag(512, 4, unchecked((int) 0x200)); } set { setFlag(512, 4, unchecked((int) 0x200), value); } }
        public bool FDontBreakWrappedTables2K { get { return getFlag(512, 4, unchecked((int) 0x400)); } set { setFlag(512, 4, unchecked((int) 0x400), value); } }
        public bool FDontSnapToGridInCell2K { get { return getFlag(512, 4, unchecked((int) 0x800)); } set { setFlag(512, 4, unchecked((int) 0x800), value); } }
        public bool FApplyBreakingRules2K { get { return getFlag(512, 4, unchecked((int) 0x2000)); } set { setFlag(512, 4, unchecked((int) 0x2000), value); } }
        public bool FDontWrapTextWithPunct2K { get { return getFlag(512, 4, unchecked((int) 0x4000)); } set { setFlag(512, 4, unchecked((int) 0x4000), value); } }
        public bool FDontUseAsianBreakRules2K { get { return getFlag(512, 4, unchecked((int) 0x8000)); } set { setFlag(512, 4, unchecked((int) 0x8000), value); } }
        public bool FUseWord2002TableStyleRules2K { get { return getFlag(512, 4, unchecked((int) 0x10000)); } set { setFlag(512, 4, unchecked((int) 0x10000), value); } }
        public bool FGrowAutoFit2K { get { return getFlag(512, 4, unchecked((int) 0x20000)); } set { setFlag(512, 4, unchecked((int) 0x20000), value); } }
        /// <summary>
        /// Offsets 548 and up lie beyond the 544-byte size, so on a shorter DOP these read false
        /// and setting them lengthens the buffer.
        /// </summary>
        public bool FHidFcc { get { return getFlag(548, 2, unchecked((int) 0x800)); } set { setFlag(548, 2, unchecked((int) 0x800), value); } }
        public bool FAcetateShowMarkup { get { return getFlag(548, 2, unchecked((int) 0x1000)); } set { setFlag(548, 2, unchecked((int) 0x1000), value); } }
        public bool FAcetateShowAtn { get { return getFlag(548, 2, unchecked((int) 0x2000)); } set { setFlag(548, 2, unchecked((int) 0x2000), value); } }
        public bool FAcetateShowInsDel { get { return getFlag(548, 2, unchecked((int) 0x4000)); } set { setFlag(548, 2, unchecked((int) 0x4000), value); } }
        public bool FStyleLock { get { return getFlag(594, 2, unchecked((int) 0x2)); } set { setFlag(594, 2, unchecked((int) 0x2), value); } }
        public bool FAutoFmtOverride { get { return getFlag(594, 2, unchecked((int) 0x4)); } set { setFlag(594, 2, unchecked((int) 0x4), value); } }
        /// <summary>
        /// The word at 596 also holds IDocCurProt in bits 0x70.
        /// </summary>
        public bool FAcetateShowInkAtn { get { return getFlag(596, 2, unchecked((int) 0x2)); } set { setFlag(596, 2, unchecked((int) 0x2), value); } }
        public bool FEnforceDocProt { get { return getFlag(596, 2, unchecked((int) 0x8)); } set { setFlag(596, 2, unchecked((int) 0x8), value); } }
        /// <summary>
        /// 2-byte counts and measures are cast to short, so a stored 0xFFFF reads as -1. A negative
        /// value stores its low 16 bits.
        /// </summary>
        public int DxaTab { get { return (short) get(10, 2); } set { put(10, 2, value); } }
        public int DxaHotz { get { return (short) get(14, 2); } set { put(14, 2, value); } }
        public int CConsecHypLim { get { return (short) get(16, 2); } set { put(16, 2, value); } }
        /// <summary>
        /// 4-byte fields already come back signed from get, so the cast changes nothing.
        /// </summary>
        public int CWords { get { return (int) get(38, 4); } set { put(38, 4, value); } }
        public int CCh { get { return (int) get(42, 4); } set { put(42, 4, value); } }
        public int CPg { get { return (short) get(46, 2); } set { put(46, 2, value); } }
        public int CParas { get { return (int) get(48, 4); } set { put(48, 4, value); } }
        /// <summary>
        /// Four fields share the word at 82 (masks 0x7, 0xFF8, 0x3000, 0x8000). Each setter changes
        /// only its own bits.
        /// </summary>
        public sbyte WvkSaved { get { return (sbyte) getBits(82, 2, 0x7); } set { setBits(82, 2, 0x7, value); } }
        public short WScaleSaved { get { return (short) getBits(82, 2, 0xFF8); } set { setBits(82, 2, 0xFF8, value); } }
        public sbyte ZkSaved { get { return (sbyte) getBits(82, 2, 0x3000); } set { setBits(82, 2, 0x3000, value); } }
        public sbyte IGutterPos { get { return (sbyte) getBits(82, 2, 0x8000); } set { setBits(82, 2, 0x8000, value); } }
        public short Adt { get { return (short) get(88, 2); } set { put(88, 2, value); } }
        public sbyte Lvl { get { return (sbyte) getBits(410, 2, 0x1E); } set { setBits(410, 2, 0x1E, value); } }
        /// <summary>
        /// Bits 4–6 of the word at 596, so values 0–7. Shares that word with FAcetateShowInkAtn and
        /// FEnforceDocProt.
        /// </summary>
        public sbyte IDocCurProt { get { return (sbyte) getBits(596, 2, 0x70); } set { setBits(596, 2, 0x70, value); } }
    }
}
