/*
 * Holds a flat record of 74 private fields, each read and written through a matching property with
 * no checks. The packed integer pgbProp is also split into three smaller values, PgbApplyTo,
 * PgbPageDepth and PgbOffsetFrom, through static BitField masks, so those three have no storage of
 * their own. Subclasses create instances through the protected constructor and copy state with
 * cloneHelper, which transfers every field in one pass without going through any property. Size
 * reports a fixed number that does not follow the field values.
 */
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
    internal abstract class SEPAbstractType
    {
        /// <summary>
        /// Returns 717 whatever the fields hold; for instance, replacing RgdxaColumn with a longer
        /// array leaves it unchanged, so it does not track the current contents.
        /// </summary>
        public int Size
        {
            get { return 717; }
        }

        /// <summary>
        /// Protected and empty, so only subclasses construct this type and every field starts at
        /// its C# default: numbers at 0, flags false, and the RgdxaColumn and OlstAnm arrays null
        /// until something assigns them.
        /// </summary>
        protected SEPAbstractType()
        {
        }

        /// <summary>
        /// Each private field below backs one public property of the same stem, and cloneHelper
        /// copies them in the order of the number in their names; field_38 is also read through
        /// three bit-field properties.
        /// </summary>
        private sbyte field_1_bkc;
        private bool field_2_fTitlePage;
        private bool field_3_fAutoPgn;
        private sbyte field_4_nfcPgn;
        private bool field_5_fUnlocked;
        private sbyte field_6_cnsPgn;
        private bool field_7_fPgnRestart;
        private bool field_8_fEndNote;
        private sbyte field_9_lnc;
        private sbyte field_10_grpfIhdt;
        private int field_11_nLnnMod;
        private int field_12_dxaLnn;
        private int field_13_dxaPgn;
        private int field_14_dyaPgn;
        private bool field_15_fLBetween;
        private bool field_16_fBidi;
        private sbyte field_17_vjc;
        private int field_18_dmBinFirst;
        private int field_19_dmBinOther;
        private int field_20_dmPaperReq;
        private BorderCode field_21_brcTop;
        private BorderCode field_22_brcLeft;
        private BorderCode field_23_brcBottom;
        private BorderCode field_24_brcRight;
        private bool field_25_fPropRMark;
        private int field_26_ibstPropRMark;
        private POIDateAndTime field_27_dttmPropRMark;
        private int field_28_dxtCharSpace;
        private int field_29_dyaLinePitch;
        private int field_30_clm;
        private int field_31_unused2;
        private sbyte field_32_dmOrientPage;
        private sbyte field_33_iHeadingPgn;
        private int field_34_pgnStart;
        private int field_35_lnnMin;
        private int field_36_wTextFlow;
        private short field_37_unused3;
        /// <summary>
        /// Packed integer: the bits under masks 0x07, 0x18 and 0xE0 are also exposed as PgbApplyTo,
        /// PgbPageDepth and PgbOffsetFrom, while PgbProp reads and writes the whole value at once.
        /// </summary>
        private int field_38_pgbProp;
        private short field_39_unused4;
        private int field_40_xaPage;
        private int field_41_yaPage;
        private int field_42_xaPageNUp;
        private int field_43_yaPageNUp;
        private int field_44_dxaLeft;
        private int field_45_dxaRight;
        private int field_46_dyaTop;
        private int field_47_dyaBottom;
        private int field_48_dzaGutter;
        private int field_49_dyaHeaderTop;

        private int field_50_dyaHeaderBottom;

        /// <summary>
        /// The only field whose property, CcolM1, is virtual, so a subclass may change how it is
        /// read or written while cloneHelper still copies this raw field.
        /// </summary>
        private int field_51_ccolM1;
        private bool field_52_fEvenlySpaced;
        private sbyte field_53_unused5;

        private int field_54_dxaColumns;
        /// <summary>
        /// Array reference handed out directly by RgdxaColumn; nothing in this class ties its
        /// length to DxaColumns, CcolM1 or Size.
        /// </summary>
        private int[] field_55_rgdxaColumn;

        /// <summary>
        /// Kept apart from field_54 and field_55; no code here keeps DxaColumnWidth consistent with
        /// either of them.
        /// </summary>
        private int field_56_dxaColumnWidth;
        private sbyte field_57_dmOrientFirst;

        private sbyte field_58_fLayout;
        private short field_59_unused6;

        /// <summary>
        /// A second array held by reference and null by default; OlstAnm hands out and accepts this
        /// same array object.
        /// </summary>
        private sbyte[] field_60_olstAnm;

        private int field_61_rsidProp;
        private int field_62_rsidRMDel;
        private bool field_63_fFacingCol;
        private bool field_64_fRTLGutter;

        private bool field_65_fHasOldProps;

        private int field_66_rsid;
        private sbyte field_67_fpc;
        private sbyte field_68_rncFtn;

        private sbyte field_69_epc;

        private sbyte field_70_rncEdn;

        private sbyte field_71_nFtn;

        private sbyte field_72_nfcFtnRef;

        private sbyte field_73_nEdn;
        private sbyte field_74_nfcEdnRef;

        /// <summary>
        /// Mask 0x0007 selects bits 0 to 2 of field_38_pgbProp for PgbApplyTo.
        /// </summary>
        private static readonly BitField pgbApplyTo = new BitField(0x0007);

        /// <summary>
        /// Mask 0x00E0 selects bits 5 to 7 for PgbOffsetFrom; it is declared before pgbPageDepth
        /// but lies above it in the bit order.
        /// </summary>
        private static readonly BitField pgbOffsetFrom = new BitField(0x00E0);

        /// <summary>
        /// Mask 0x18 selects bits 3 and 4 for PgbPageDepth, filling the gap between the other two
        /// masks, so the three ranges never overlap and no mask covers bits above 7. For example, a
        /// pgbProp of 0x2B masked by 0x07, 0x18 and 0xE0 gives 0x03, 0x08 and 0x20, which add back
        /// up to 0x2B.
        /// </summary>
        private static readonly BitField pgbPageDepth = new BitField(0x00000018);

        /// <summary>
        /// The plain properties from here on read and write their field directly, with no range
        /// check and no other side effect; an sbyte property holds only -128 to 127, so a caller
        /// with a wider value must cast it first.
        /// </summary>
        public sbyte Bkc
        {
            get { return field_1_bkc; }
            set { field_1_bkc = value; }
        }

        public bool FTitlePage
        {
            get { return field_2_fTitlePage; }
            set { field_2_fTitlePage = value; }
        }

        public bool FAutoPgn
        {
            get { return field_3_fAutoPgn; }
            set { field_3_fAutoPgn = value; }
        }

        public sbyte NfcPgn
        {
            get { return field_4_nfcPgn; }
            set { field_4_nfcPgn = value; }
        }

        public bool FUnlocked
        {
            get { return field_5_fUnlocked; }
            set { field_5_fUnlocked = value; }
        }

        public sbyte CnsPgn
        {
            get { return field_6_cnsPgn; }
            set { field_6_cnsPgn = value; }
        }

        public bool FPgnRestart
        {
            get { return field_7_fPgnRestart; }
            set { field_7_fPgnRestart = value; }
        }

        public bool FEndNote
        {
            get { return field_8_fEndNote; }
            set { field_8_fEndNote = value; }
        }

        public sbyte Lnc
        {
            get { return field_9_lnc; }
            set { field_9_lnc = value; }
        }

        public sbyte GrpfIhdt
        {
            get { return field_10_grpfIhdt; }
            set { field_10_grpfIhdt = value; }
        }

        public int NLnnMod
        {
            get { return field_11_nLnnMod; }
            set { field_11_nLnnMod = value; }
        }

        public int DxaLnn
        {
            get { return field_12_dxaLnn; }
            set { field_12_dxaLnn = value; }
        }

        public int DxaPgn
        {
            get { return field_13_dxaPgn; }
            set { field_13_dxaPgn = value; }
        }

        public int DyaPgn
        {
            get { return field_14_dyaPgn; }
            set { field_14_dyaPgn = value; }
        }

        public bool FLBetween
        {
            get { return field_15_fLBetween; }
            set { field_15_fLBetween = value; }
        }

        public bool FBidi
        {
            get { return field_16_fBidi; }
            set { field_16_fBidi = value; }
        }

        public sbyte Vjc
        {
            get { return field_17_vjc; }
            set { field_17_vjc = value; }
        }

        public int DmBinFirst
        {
            get { return field_18_dmBinFirst; }
            set { field_18_dmBinFirst = value; }
        }

        public int DmBinOther
        {
            get { return field_19_dmBinOther; }
            set { field_19_dmBinOther = value; }
        }

        public int DmPaperReq
        {
            get { return field_20_dmPaperReq; }
            set { field_20_dmPaperReq = value; }
        }

        public BorderCode BrcTop
        {
            get { return field_21_brcTop; }
            set { field_21_brcTop = value; }
        }

        public BorderCode BrcLeft
        {
            get { return field_22_brcLeft; }
            set { field_22_brcLeft = value; }
        }

        public BorderCode BrcBottom
        {
            get { return field_23_brcBottom; }
            set { field_23_brcBottom = value; }
        }

        public BorderCode BrcRight
        {
            get { return field_24_brcRight; }
            set { field_24_brcRight = value; }
        }

        public bool FPropRMark
        {
            get { return field_25_fPropRMark; }
            set { field_25_fPropRMark = value; }
        }

        public int IbstPropRMark
        {
            get { return field_26_ibstPropRMark; }
            set { field_26_ibstPropRMark = value; }
        }

        public POIDateAndTime DttmPropRMark
        {
            get { return field_27_dttmPropRMark; }
            set { field_27_dttmPropRMark = value; }
        }

        public int DxtCharSpace
        {
            get { return field_28_dxtCharSpace; }
            set { field_28_dxtCharSpace = value; }
        }

        public int DyaLinePitch
        {
            get { return field_29_dyaLinePitch; }
            set { field_29_dyaLinePitch = value; }
        }

        public int Clm
        {
            get { return field_30_clm; }
            set { field_30_clm = value; }
        }

        public int Unused2
        {
            get { return field_31_unused2; }
            set { field_31_unused2 = value; }
        }

        public sbyte DmOrientPage
        {
            get { return field_32_dmOrientPage; }
            set { field_32_dmOrientPage = value; }
        }

        public sbyte IHeadingPgn
        {
            get { return field_33_iHeadingPgn; }
            set { field_33_iHeadingPgn = value; }
        }

        public int PgnStart
        {
            get { return field_34_pgnStart; }
            set { field_34_pgnStart = value; }
        }

        public int LnnMin
        {
            get { return field_35_lnnMin; }
            set { field_35_lnnMin = value; }
        }

        public int WTextFlow
        {
            get { return field_36_wTextFlow; }
            set { field_36_wTextFlow = value; }
        }

        public short Unused3
        {
            get { return field_37_unused3; }
            set { field_37_unused3 = value; }
        }

        /// <summary>
        /// Writing this replaces every bit at once, including the three values read by PgbApplyTo,
        /// PgbPageDepth and PgbOffsetFrom; set PgbProp first and those three afterwards, or the
        /// later whole-value write overwrites them.
        /// </summary>
        public int PgbProp
        {
            get { return field_38_pgbProp; }
            set { field_38_pgbProp = value; }
        }

        public short Unused4
        {
            get { return field_39_unused4; }
            set { field_39_unused4 = value; }
        }

        public int XaPage
        {
            get { return field_40_xaPage; }
            set { field_40_xaPage = value; }
        }

        public int YaPage
        {
            get { return field_41_yaPage; }
            set { field_41_yaPage = value; }
        }

        public int XaPageNUp
        {
            get { return field_42_xaPageNUp; }
            set { field_42_xaPageNUp = value; }
        }

        public int YaPageNUp
        {
            get { return field_43_yaPageNUp; }
            set { field_43_yaPageNUp = value; }
        }

        public int DxaLeft
        {
            get { return field_44_dxaLeft; }
            set { field_44_dxaLeft = value; }
        }

        public int DxaRight
        {
            get { return field_45_dxaRight; }
            set { field_45_dxaRight = value; }
        }

        public int DyaTop
        {
            get { return field_46_dyaTop; }
            set { field_46_dyaTop = value; }
        }

        public int DyaBottom
        {
            get { return field_47_dyaBottom; }
            set { field_47_dyaBottom = value; }
        }

        public int DzaGutter
        {
            get { return field_48_dzaGutter; }
            set { field_48_dzaGutter = value; }
        }

        public int DyaHeaderTop
        {
            get { return field_49_dyaHeaderTop; }
            set { field_49_dyaHeaderTop = value; }
        }

        public int DyaHeaderBottom
        {
            get { return field_50_dyaHeaderBottom; }
            set { field_50_dyaHeaderBottom = value; }
        }

        public bool FEvenlySpaced
        {
            get { return field_52_fEvenlySpaced; }
            set { field_52_fEvenlySpaced = value; }
        }

        public sbyte Unused5
        {
            get { return field_53_unused5; }
            set { field_53_unused5 = value; }
        }

        public int DxaColumns
        {
            get { return field_54_dxaColumns; }
            set { field_54_dxaColumns = value; }
        }

        /// <summary>
        /// Returns and stores the array object itself, not a copy, so changing an element through
        /// the returned array changes this record, and a null assignment is accepted as is.
        /// </summary>
        public int[] RgdxaColumn
        {
            get { return field_55_rgdxaColumn; }
            set { field_55_rgdxaColumn = value; }
        }

        public int DxaColumnWidth
        {
            get { return field_56_dxaColumnWidth; }
            set { field_56_dxaColumnWidth = value; }
        }

        public sbyte DmOrientFirst
        {
            get { return field_57_dmOrientFirst; }
            set { field_57_dmOrientFirst = value; }
        }

        public sbyte FLayout
        {
            get { return field_58_fLayout; }
            set { field_58_fLayout = value; }
        }

        public short Unused6
        {
            get { return field_59_unused6; }
            set { field_59_unused6 = value; }
        }

        /// <summary>
        /// Shares its array with the caller in the same way as RgdxaColumn, and is null until
        /// assigned.
        /// </summary>
        public sbyte[] OlstAnm
        {
            get { return field_60_olstAnm; }
            set { field_60_olstAnm = value; }
        }

        public int RsidProp
        {
            get { return field_61_rsidProp; }
            set { field_61_rsidProp = value; }
        }

        public int RsidRMDel
        {
            get { return field_62_rsidRMDel; }
            set { field_62_rsidRMDel = value; }
        }

        public bool FFacingCol
        {
            get { return field_63_fFacingCol; }
            set { field_63_fFacingCol = value; }
        }

        public bool FRTLGutter
        {
            get { return field_64_fRTLGutter; }
            set { field_64_fRTLGutter = value; }
        }

        public bool FHasOldProps
        {
            get { return field_65_fHasOldProps; }
            set { field_65_fHasOldProps = value; }
        }

        public int Rsid
        {
            get { return field_66_rsid; }
            set { field_66_rsid = value; }
        }

        public sbyte Fpc
        {
            get { return field_67_fpc; }
            set { field_67_fpc = value; }
        }

        public sbyte RncFtn
        {
            get { return field_68_rncFtn; }
            set { field_68_rncFtn = value; }
        }

        public sbyte Epc
        {
            get { return field_69_epc; }
            set { field_69_epc = value; }
        }

        public sbyte RncEdn
        {
            get { return field_70_rncEdn; }
            set { field_70_rncEdn = value; }
        }

        public sbyte NFtn
        {
            get { return field_71_nFtn; }
            set { field_71_nFtn = value; }
        }

        public sbyte NfcFtnRef
        {
            get { return field_72_nfcFtnRef; }
            set { field_72_nfcFtnRef = value; }
        }

        public sbyte NEdn
        {
            get { return field_73_nEdn; }
            set { field_73_nEdn = value; }
        }

        public sbyte NfcEdnRef
        {
            get { return field_74_nfcEdnRef; }
            set { field_74_nfcEdnRef = value; }
        }

        /// <summary>
        /// Reads the 0x0007 bits of field_38_pgbProp through the mask and casts the result to
        /// sbyte; the setter stores the int that setValue builds from the current pgbProp and the
        /// new value, so each write starts from the latest packed value.
        /// </summary>
        public sbyte PgbApplyTo
        {
            get { return (sbyte)pgbApplyTo.getValue(field_38_pgbProp); }
            set { field_38_pgbProp = pgbApplyTo.setValue(field_38_pgbProp, value); }
        }

        /// <summary>
        /// Same pattern over the 0x18 mask; because each setValue call starts from field_38_pgbProp
        /// as it stands, writes to the three bit-field properties in a row build on one another.
        /// </summary>
        public sbyte PgbPageDepth
        {
            get { return (sbyte)pgbPageDepth.getValue(field_38_pgbProp); }
            set { field_38_pgbProp = pgbPageDepth.setValue(field_38_pgbProp, value); }
        }

        /// <summary>
        /// Same pattern over the 0xE0 mask, the highest of the three bit ranges.
        /// </summary>
        public sbyte PgbOffsetFrom
        {
            get { return (sbyte)pgbOffsetFrom.getValue(field_38_pgbProp); }
            set { field_38_pgbProp = pgbOffsetFrom.setValue(field_38_pgbProp, value); }
        }

        /// <summary>
        /// Virtual, unlike every other property here; cloneHelper bypasses it and copies
        /// field_51_ccolM1 directly, so an override does not change what a clone receives.
        /// </summary>
        public virtual int CcolM1
        {
            get { return field_51_ccolM1; }
            set { field_51_ccolM1 = value; }
        }

        /// <summary>
        /// Copies all 74 instance fields from this object into clone, which must be non-null or the
        /// first assignment throws NullReferenceException. It reaches the private fields directly
        /// because clone has this same declared type, so no accessor runs during the copy, and the
        /// static masks need no copying.
        /// </summary>
        protected void cloneHelper(SEPAbstractType clone)
        {
            clone.field_1_bkc = field_1_bkc;
            clone.field_2_fTitlePage = field_2_fTitlePage;
            clone.field_3_fAutoPgn = field_3_fAutoPgn;
            clone.field_4_nfcPgn = field_4_nfcPgn;
            clone.field_5_fUnlocked = field_5_fUnlocked;
            clone.field_6_cnsPgn = field_6_cnsPgn;
            clone.field_7_fPgnRestart = field_7_fPgnRestart;
            clone.field_8_fEndNote = field_8_fEndNote;
            clone.field_9_lnc = field_9_lnc;
            clone.field_10_grpfIhdt = field_10_grpfIhdt;
            clone.field_11_nLnnMod = field_11_nLnnMod;
            clone.field_12_dxaLnn = field_12_dxaLnn;
            clone.field_13_dxaPgn = field_13_dxaPgn;
            clone.field_14_dyaPgn = field_14_dyaPgn;
            clone.field_15_fLBetween = field_15_fLBetween;
            clone.field_16_fBidi = field_16_fBidi;
            clone.field_17_vjc = field_17_vjc;
            clone.field_18_dmBinFirst = field_18_dmBinFirst;
            clone.field_19_dmBinOther = field_19_dmBinOther;
            clone.field_20_dmPaperReq = field_20_dmPaperReq;
            clone.field_21_brcTop = field_21_brcTop;
            clone.field_22_brcLeft = field_22_brcLeft;
            clone.field_23_brcBottom = field_23_brcBottom;
            clone.field_24_brcRight = field_24_brcRight;
            clone.field_25_fPropRMark = field_25_fPropRMark;
            clone.field_26_ibstPropRMark = field_26_ibstPropRMark;
            clone.field_27_dttmPropRMark = field_27_dttmPropRMark;
            clone.field_28_dxtCharSpace = field_28_dxtCharSpace;
            clone.field_29_dyaLinePitch = field_29_dyaLinePitch;
            clone.field_30_clm = field_30_clm;
            clone.field_31_unused2 = field_31_unused2;
            clone.field_32_dmOrientPage = field_32_dmOrientPage;
            clone.field_33_iHeadingPgn = field_33_iHeadingPgn;
            clone.field_34_pgnStart = field_34_pgnStart;
            clone.field_35_lnnMin = field_35_lnnMin;
            clone.field_36_wTextFlow = field_36_wTextFlow;
            clone.field_37_unused3 = field_37_unused3;
            // Copying the packed int also carries PgbApplyTo, PgbPageDepth and PgbOffsetFrom
            // across, since they have no storage of their own.
            clone.field_38_pgbProp = field_38_pgbProp;
            clone.field_39_unused4 = field_39_unused4;
            clone.field_40_xaPage = field_40_xaPage;
            clone.field_41_yaPage = field_41_yaPage;
            clone.field_42_xaPageNUp = field_42_xaPageNUp;
            clone.field_43_yaPageNUp = field_43_yaPageNUp;
            clone.field_44_dxaLeft = field_44_dxaLeft;
            clone.field_45_dxaRight = field_45_dxaRight;
            clone.field_46_dyaTop = field_46_dyaTop;
            clone.field_47_dyaBottom = field_47_dyaBottom;
            clone.field_48_dzaGutter = field_48_dzaGutter;
            clone.field_49_dyaHeaderTop = field_49_dyaHeaderTop;
            clone.field_50_dyaHeaderBottom = field_50_dyaHeaderBottom;
            clone.field_51_ccolM1 = field_51_ccolM1;
            clone.field_52_fEvenlySpaced = field_52_fEvenlySpaced;
            clone.field_53_unused5 = field_53_unused5;
            clone.field_54_dxaColumns = field_54_dxaColumns;
            // Array references are shared, not duplicated: after this assignment both objects
            // point to one column array, so an element written through either one is seen by the
            // other.
            clone.field_55_rgdxaColumn = field_55_rgdxaColumn;
            clone.field_56_dxaColumnWidth = field_56_dxaColumnWidth;
            clone.field_57_dmOrientFirst = field_57_dmOrientFirst;
            clone.field_58_fLayout = field_58_fLayout;
            clone.field_59_unused6 = field_59_unused6;
            // OlstAnm ends up shared between the two objects in the same way as the column array.
            clone.field_60_olstAnm = field_60_olstAnm;
            clone.field_61_rsidProp = field_61_rsidProp;
            clone.field_62_rsidRMDel = field_62_rsidRMDel;
            clone.field_63_fFacingCol = field_63_fFacingCol;
            clone.field_64_fRTLGutter = field_64_fRTLGutter;
            clone.field_65_fHasOldProps = field_65_fHasOldProps;
            clone.field_66_rsid = field_66_rsid;
            clone.field_67_fpc = field_67_fpc;
            clone.field_68_rncFtn = field_68_rncFtn;
            clone.field_69_epc = field_69_epc;
            clone.field_70_rncEdn = field_70_rncEdn;
            clone.field_71_nFtn = field_71_nFtn;
            clone.field_72_nfcFtnRef = field_72_nfcFtnRef;
            clone.field_73_nEdn = field_73_nEdn;
            clone.field_74_nfcEdnRef = field_74_nfcEdnRef;
        }
    }
}
