namespace RalraRa.OfficeWriter.WordWriter {
    using BitField = RalraRa.OfficeWriter.Shared.BitField;

    /*
     * PAP
     */
    internal abstract class PAPAbstractType {
        /// <summary>
        /// Plain storage for the paragraph properties. The members here only hold values and have
        /// no parsing or writing logic. Every field starts at zero or null, so reference members
        /// such as Lspd, the BorderCode members, Shd, Dcs, DttmPropRMark and all arrays stay null
        /// until a caller assigns them.
        /// </summary>
        private int field_1_istd;

        /// <summary>
        /// This is a fixed constant. It is not computed from the fields and does not change with
        /// the lengths of Phe, Ptap, Anld, Numrm, RgdxaTab or Rgtbd.
        /// </summary>
        public int Size {
            get { return 641; }
        }

        /// <summary>
        ///The StyleSheet index for this paragraph.
        /// </summary>
        public int Istd {
            get { return field_1_istd; }
            set { this.field_1_istd = value; }
        }

        private sbyte field_2_jc;

        /// <summary>
        ///Justification type. Operand is a single byte
        ///          0:  left justified
        ///          1:  centered
        ///          2:  right justified
        ///          3:  justified
        /// </summary>
        public sbyte Jc {
            get { return field_2_jc; }
            set { this.field_2_jc = value; }
        }

        private sbyte field_3_fKeep;

        /// <summary>
        ///Keep on one page
        ///          boolean - single byte value
        ///
        /// </summary>
        public sbyte FKeep {
            get { return field_3_fKeep; }
            set { this.field_3_fKeep = value; }
        }

        private sbyte field_4_fKeepFollow;

        /// <summary>
        ///Keep with next paragraph
        ///          Boolean - single byte value
        /// </summary>
        public sbyte FKeepFollow {
            get { return field_4_fKeepFollow; }
            set { this.field_4_fKeepFollow = value; }
        }

        private sbyte field_5_fPageBreakBefore;

        /// <summary>
        ///Page break before
        ///          boolean - single byte value
        /// </summary>
        public sbyte FPageBreakBefore {
            get { return field_5_fPageBreakBefore; }
            set { this.field_5_fPageBreakBefore = value; }
        }

        private sbyte field_6_fBrLnAbove;

        /// <summary>
        ///Only used in 95/NT version.
        /// </summary>
        public sbyte FBrLnAbove {
            get { return field_6_fBrLnAbove; }
            set { this.field_6_fBrLnAbove = value; }
        }

        private sbyte field_7_fBrLnBelow;

        /// <summary>
        ///Stroke Brush Line below
        ///          only used in the 95/NT version.
        /// </summary>
        public sbyte FBrLnBelow {
            get { return field_7_fBrLnBelow; }
            set { this.field_7_fBrLnBelow = value; }
        }

        private sbyte field_8_fBidi;

        /// <summary>
        ///BiDi Para.
        /// </summary>
        public sbyte FBidi {
            get { return field_8_fBidi; }
            set { this.field_8_fBidi = value; }
        }

        private sbyte field_9_pcVert;

        /// <summary>
        ///Vertical Positioning Code
        /// </summary>
        public sbyte PcVert {
            get { return field_9_pcVert; }
            set { this.field_9_pcVert = value; }
        }

        private sbyte field_10_pcHorz;

        /// <summary>
        ///Horizontal Position Code.
        /// </summary>
        public sbyte PcHorz {
            get { return field_10_pcHorz; }
            set { this.field_10_pcHorz = value; }
        }

        private sbyte field_11_brcp;

        /// <summary>
        ///Wrapping value for paragraph in a frame.
        /// </summary>
        public sbyte Brcp {
            get { return field_11_brcp; }
            set { this.field_11_brcp = value; }
        }

        private sbyte field_12_brcl;

        /// <summary>
        ///Text wrapping (within a frame).
        ///          Value Meaning
        ///          0     Wrap around this paragraph
        ///          1     AutoSize box around text.
        ///          2     No text on either side.
        ///          3     No text on one side.
        ///                paragraph.brcp determines side -
        ///                left = left, right = right, around =
        ///                side with larger distance to margin.
        /// </summary>
        public sbyte Brcl {
            get { return field_12_brcl; }
            set { this.field_12_brcl = value; }
        }

        private sbyte field_13_ilvl;

        /// <summary>
        ///List level.
        /// </summary>
        public sbyte Ilvl {
            get { return field_13_ilvl; }
            set { this.field_13_ilvl = value; }
        }

        private sbyte field_14_fNoLnn;

        /// <summary>
        ///No line numbering for this paragraph.
        ///          975/NT option from the Compatibility tab in
        ///          "Tools|Preferences". Operand is a single byte.
        /// </summary>
        public sbyte FNoLnn {
            get { return field_14_fNoLnn; }
            set { this.field_14_fNoLnn = value; }
        }

        private int field_15_ilfo;

        /// <summary>
        ///List Format override index.
        /// </summary>
        public int Ilfo {
            get { return field_15_ilfo; }
            set { this.field_15_ilfo = value; }
        }

        private sbyte field_16_fSideBySide;

        /// <summary>
        ///Operand is a byte, indicating whether or not the paragraph
        ///          will be in a side-by-side sectional display mode.
        ///
        ///          0:   Not Side-by-side
        ///          1:   Side by Side
        /// </summary>
        public sbyte FSideBySide {
            get { return field_16_fSideBySide; }
            set { this.field_16_fSideBySide = value; }
        }

        private sbyte field_17_fNoAutoHyph;

        /// <summary>
        ///Operand is a byte indicating whether or not to autohyphenate
        ///          the paragraph. 0 means autohyphenate. 1 means do not.
        /// </summary>
        public sbyte FNoAutoHyph {
            get { return field_17_fNoAutoHyph; }
            set { this.field_17_fNoAutoHyph = value; }
        }

        private sbyte field_18_fWidowControl;

        /// <summary>
        ///Operand is a single byte. 0 means make this paragraph
        ///          widow/orphan controlable. 1 means do not make this para
        ///          widow/orphan controlable.
        ///
        /// </summary>
        public sbyte FWidowControl {
            get { return field_18_fWidowControl; }
            set { this.field_18_fWidowControl = value; }
        }

        private int field_19_dxaRight;

        /// <summary>
        ///Right indent
        ///          Operand is a short, signed integer (measured in twips).
        /// </summary>
        public int DxaRight {
            get { return field_19_dxaRight; }
            set { this.field_19_dxaRight = value; }
        }

        private int field_20_dxaLeft;

        /// <summary>
        ///Left indent
        ///          Operand is a word, measured in twips.
        /// </summary>
        public int DxaLeft {
            get { return field_20_dxaLeft; }
            set { this.field_20_dxaLeft = value; }
        }

        private int field_21_dxaLeft1;

        /// <summary>
        ///Left indent for first line of para.
        ///          Operand is a signed short in twips.
        /// </summary>
        public int DxaLeft1 {
            get { return field_21_dxaLeft1; }
            set { this.field_21_dxaLeft1 = value; }
        }

        private LineSpacingDescriptor field_22_lspd;

        /// <summary>
        ///Line spacing descriptor.
        ///          Operand is a four byte structure. (see LSPD definition)
        ///
        /// </summary>
        public LineSpacingDescriptor Lspd {
            get { return field_22_lspd; }
            set { this.field_22_lspd = value; }
        }

        private int field_23_dyaBefore;

        /// <summary>
        ///Vertical before paragraph.
        ///          Operand is a word containing the distance in twips.
        /// </summary>
        public int DyaBefore {
            get { return field_23_dyaBefore; }
            set { this.field_23_dyaBefore = value; }
        }

        private int field_24_dyaAfter;

        /// <summary>
        ///Vertical after paragraph.
        ///          Operand is a word containing the distance in twips.
        /// </summary>
        public int DyaAfter {
            get { return field_24_dyaAfter; }
            set { this.field_24_dyaAfter = value; }
        }

        private sbyte[] field_25_phe;

        /// <summary>
        ///Only used for Pre-97 Asian spoken versions. All other versions
        ///          ignore this except to retain what was written by 6.0/95
        ///          versions.
        /// </summary>
        public sbyte[] Phe {
            get { return field_25_phe; }
            set { this.field_25_phe = value; }
        }

        private sbyte field_26_fCrLf;

        /// <summary>
        ///This has significance only for ANSI text. If 1,
        ///          there is a hard return at the end of this paragraph.
        /// </summary>
        public sbyte FCrLf {
            get { return field_26_fCrLf; }
            set { this.field_26_fCrLf = value; }
        }

        private sbyte field_27_fUsePgsuSettings;

        /// <summary>
        ///Operand is a byte containing a 1 if the paragraph uses
        ///          the East Asian Line Breaking
        ///          settings in the Tools|Options dialog, or a 0 if it uses default settings.
        ///
        /// </summary>
        public sbyte FUsePgsuSettings {
            get { return field_27_fUsePgsuSettings; }
            set { this.field_27_fUsePgsuSettings = value; }
        }

        private sbyte field_28_fAdjustRight;

        /// <summary>
        ///Operand is a single byte containing a 1 if the paragraph
        ///          uses autoSpace for the gutter or 0 otherwises.
        /// </summary>
        public sbyte FAdjustRight {
            get { return field_28_fAdjustRight; }
            set { this.field_28_fAdjustRight = value; }
        }

        private sbyte field_29_fKinsoku;

        /// <summary>
        ///Operand is a single byte containing a 1 if the paragraph
        ///          uses East Asian line-breaking;holds for non-East Asian text
        ///          too, which is neither widened nor condensed; or 0 otherwise.
        /// </summary>
        public sbyte FKinsoku {
            get { return field_29_fKinsoku; }
            set { this.field_29_fKinsoku = value; }
        }

        private sbyte field_30_fWordWrap;

        /// <summary>
        ///Operand is a single byte containing a 1 if the paragraph
        ///          uses East Asian line-breaking to allow breaks after any character
        ///          if necessary in order to wrap text, or 0 otherwise.
        /// </summary>
        public sbyte FWordWrap {
            get { return field_30_fWordWrap; }
            set { this.field_30_fWordWrap = value; }
        }

        private sbyte field_31_fOverflowPunct;

        /// <summary>
        ///Operand is a single byte containing a 1 if the paragraph
        ///          uses East Asian line-breaking to allow a Japanese character to
        ///          overflow past the right margin as long as it is followed,
        ///          on the same line, by a character which is not recognized
        ///          as East Asian, or 0 otherwise.
        /// </summary>
        public sbyte FOverflowPunct {
            get { return field_31_fOverflowPunct; }
            set { this.field_31_fOverflowPunct = value; }
        }

        private sbyte field_32_fTopLinePunct;

        /// <summary>
        ///Operand is a single byte containing a 1 if the paragraph
        ///          uses East Asian line-breaking to allow a Japanese punctuation
        ///          character which follows a Latin/non-Japanese character
        ///          to overflow past the right margin and to compress intervals inside
        ///          the sentence following the first occurrence of such a character,
        ///          or 0 otherwise.
        /// </summary>
        public sbyte FTopLinePunct {
            get { return field_32_fTopLinePunct; }
            set { this.field_32_fTopLinePunct = value; }
        }

        private sbyte field_33_fAutoSpaceDE;

        /// <summary>
        ///Operand is a single byte containing a 1 if the paragraph
        ///          uses East Asian line-breaking to allow an East Asian character
        ///          and a Latin/non-East Asian character to be adjacent to one another without
        ///          extra spacing, or 0 otherwise.
        /// </summary>
        public sbyte FAutoSpaceDE {
            get { return field_33_fAutoSpaceDE; }
            set { this.field_33_fAutoSpaceDE = value; }
        }

        private sbyte field_34_fAutoSpaceDN;

        /// <summary>
        ///Operand is a single byte containing a 1 if the paragraph
        ///          uses East Asian line-breaking to allow an East Asian character
        ///          and a number to be adjacent to one another without extra spacing,
        ///          or 0 otherwise.
        /// </summary>
        public sbyte FAutoSpaceDN {
            get { return field_34_fAutoSpaceDN; }
            set { this.field_34_fAutoSpaceDN = value; }
        }

        private int field_35_wAlignFont;

        /// <summary>
        ///Operand is a short containing a value indicating the type of alignment
        ///          used when a line contains characters from multiple fonts.
        /// </summary>
        public int WAlignFont {
            get { return field_35_wAlignFont; }
            set { this.field_35_wAlignFont = value; }
        }

        private short field_36_fontAlign;

        /// <summary>
        ///Operand is a short containing a value indicating the type of alignment
        ///          used when a line contains characters from multiple fonts.
        /// </summary>
        public short FontAlign {
            get { return field_36_fontAlign; }
            set { this.field_36_fontAlign = value; }
        }

        /// <summary>
        /// These two fields are independent of the fBackward and fRotateFont bits in
        /// field_36_fontAlign. The getFBackward/setFBackward(sbyte) pair and the
        /// isFBackward/setFBackward(bool) pair read and write different storage and can disagree.
        /// </summary>
        private sbyte field_37_fBackward;
        private sbyte field_38_fRotateFont;

        /// <summary>
        ///Indicates this para is between an
        ///          sprmPFInTable and Sprm.sprmPFInTable
        /// </summary>
        public sbyte FInTable {
            get { return field_39_fInTable; }
            set { this.field_39_fInTable = value; }
        }

        private sbyte field_39_fInTable;

        /// <summary>
        ///Indicates this para is (last) within a table row.
        /// </summary>
        public sbyte FTtp {
            get { return field_40_fTtp; }
            set { this.field_40_fTtp = value; }
        }

        private sbyte field_40_fTtp;

        /// <summary>
        ///Kinsoku word wrapping
        /// </summary>
        public sbyte Wr {
            get { return field_41_wr; }
            set { this.field_41_wr = value; }
        }

        private sbyte field_41_wr;

        /// <summary>
        ///Frame is locked
        /// </summary>
        public sbyte FLocked {
            get { return field_42_fLocked; }
            set { this.field_42_fLocked = value; }
        }

        private sbyte field_42_fLocked;

        /// <summary>
        ///Word 97 7-byte PAP grpprl that specifies the modifications to
        ///          apply to the istd's PAP to obtain the PAP for a paragraph
        ///          covered by this rule.
        /// </summary>
        public sbyte[] Ptap {
            get { return field_43_ptap; }
            set { this.field_43_ptap = value; }
        }

        private sbyte[] field_43_ptap;

        /// <summary>
        ///Horizontal position
        /// </summary>
        public int DxaAbs {
            get { return field_44_dxaAbs; }
            set { this.field_44_dxaAbs = value; }
        }

        private int field_44_dxaAbs;

        /// <summary>
        ///Vertical position
        /// </summary>
        public int DyaAbs {
            get { return field_45_dyaAbs; }
            set { this.field_45_dyaAbs = value; }
        }

        private int field_45_dyaAbs;

        /// <summary>
        ///Width
        /// </summary>
        public int DxaWidth {
            get { return field_46_dxaWidth; }
            set { this.field_46_dxaWidth = value; }
        }

        private int field_46_dxaWidth;

        /// <summary>
        ///Get the brcTop field for the PAP record.
        ///
        /// Brcs (32-bit BRCs defined in the next section)
        /// brcTop    Border Specification - top
        /// brcLeft                   Border Specification - left
        /// brcBottom         Border Specification - bottom
        /// brcRight          Border Specification - right
        /// brcBetween        Border Specification - between (used when a set a paragraphs have identical 'brc'). Only 1 BRC is is stored for adjacent paragraphs using identical borders.
        /// brcBar              Border Specification - bar -(draw vertical bar next to text adjacent to the paragraph.
        /// </summary>
        public BorderCode BrcTop {
            get { return field_47_brcTop; }
            set { this.field_47_brcTop = value; }
        }

        private BorderCode field_47_brcTop;

        public BorderCode BrcLeft {
            get { return field_48_brcLeft; }
            set { this.field_48_brcLeft = value; }
        }

        private BorderCode field_48_brcLeft;

        public BorderCode BrcBottom {
            get { return field_49_brcBottom; }
            set { this.field_49_brcBottom = value; }
        }

        private BorderCode field_49_brcBottom;

        public BorderCode BrcRight {
            get { return field_50_brcRight; }
            set { this.field_50_brcRight = value; }
        }

        private BorderCode field_50_brcRight;

        /// <summary>
        ///Get the brcBetween field for the PAP record.
        /// </summary>
        public BorderCode BrcBetween {
            get { return field_51_brcBetween; }
            set { this.field_51_brcBetween = value; }
        }

        private BorderCode field_51_brcBetween;

        /// <summary>
        ///Get the brcBar field for the PAP record.
        /// </summary>
        public BorderCode BrcBar {
            get { return field_52_brcBar; }
            set { this.field_52_brcBar = value; }
        }

        private BorderCode field_52_brcBar;

        /// <summary>
        ///Horizontal distance from text
        /// </summary>
        public int DxaFromText {
            get { return field_53_dxaFromText; }
            set { this.field_53_dxaFromText = value; }
        }

        private int field_53_dxaFromText;

        /// <summary>
        ///Vertical distance from text
        /// </summary>
        public int DyaFromText {
            get { return field_54_dyaFromText; }
            set { this.field_54_dyaFromText = value; }
        }

        private int field_54_dyaFromText;

        /// <summary>
        ///Height of a positioned paragraph frame
        /// </summary>
        public int WHeightAbs {
            get { return field_55_wHeightAbs; }
            set { this.field_55_wHeightAbs = value; }
        }

        private int field_55_wHeightAbs;

        /// <summary>
        ///The shading of the paragraph
        ///
        ///          N.B high byte unused!
        /// </summary>
        public ShadingDescriptor Shd {
            get { return field_56_shd; }
            set { this.field_56_shd = value; }
        }

        private ShadingDescriptor field_56_shd;

        /// <summary>
        ///Data describing dropped caps.
        /// </summary>
        public DropCapSpecifier Dcs {
            get { return field_57_dcs; }
            set { this.field_57_dcs = value; }
        }

        private DropCapSpecifier field_57_dcs;

        /// <summary>
        ///Outline heading level.
        /// </summary>
        public sbyte Lvl {
            get { return field_58_lvl; }
            set { this.field_58_lvl = value; }
        }

        private sbyte field_58_lvl;

        /// <summary>
        ///Operand is a single byte containing a 1 if the paragraph
        ///          mark properties for this paragraph were modified
        ///          where mark was marked in accordance with fPropMark.
        /// </summary>
        public sbyte FNumRMIns {
            get { return field_59_fNumRMIns; }
            set { this.field_59_fNumRMIns = value; }
        }

        private sbyte field_59_fNumRMIns;

        /// <summary>
        ///Holds the number text for a special numbered list which is
        ///          stored in the papx.
        /// </summary>
        public sbyte[] Anld {
            get { return field_60_anld; }
            set { this.field_60_anld = value; }
        }

        private sbyte[] field_60_anld;

        /// <summary>
        ///Data describing the mark for the paragraph.
        /// </summary>
        public int FPropRMark {
            get { return field_61_fPropRMark; }
            set { this.field_61_fPropRMark = value; }
        }

        private int field_61_fPropRMark;

        /// <summary>
        ///Index into the list of authors in the Author's
        ///          page of the Revision Marks dialog box.   Only used if
        ///          fPropRMark is 1.
        /// </summary>
        public int IbstPropRMark {
            get { return field_62_ibstPropRMark; }
            set { this.field_62_ibstPropRMark = value; }
        }

        private int field_62_ibstPropRMark;

        /// <summary>
        ///DTTM struct used to compare dates of changes made to the
        ///          paragraph mark in Revision Mark Marking mode. The dttm is
        ///          converted to internal format so that comparisons are faster.
        /// </summary>
        public POIDateAndTime DttmPropRMark {
            get { return field_63_dttmPropRMark; }
            set { this.field_63_dttmPropRMark = value; }
        }

        private POIDateAndTime field_63_dttmPropRMark;

        /// <summary>
        ///Revision Mark params.
        /// </summary>
        public sbyte[] Numrm {
            get { return field_64_numrm; }
            set { this.field_64_numrm = value; }
        }

        private sbyte[] field_64_numrm;

        /// <summary>
        ///Item number. Operand is an int that holds the
        ///          number of tabs with special settings that are to
        ///          be applied for the paragraph. The size of
        ///          the sprm is determined by the number of tabs
        ///          and this will be used to determine the repeating
        ///          group of DXAs and Tbd values that follow.
        /// </summary>
        public int ItbdMac {
            get { return field_65_itbdMac; }
            set { this.field_65_itbdMac = value; }
        }

        private int field_65_itbdMac;

        /// <summary>
        ///Array of special tab positions
        ///          The operand is made up of two arrays.
        ///          An array of tab stop positions, containing
        ///          the dxas and an array of tab descriptors
        ///          (Tbd). The dxas are expressed in twips for
        ///          the Win32 platform and 5 pixel units for Macintosh.
        /// </summary>
        public int[] RgdxaTab {
            get { return field_66_rgdxaTab; }
            set { this.field_66_rgdxaTab = value; }
        }

        private int[] field_66_rgdxaTab;

        /// <summary>
        ///Array of TBDs,
        ///          See RgdxaTab Definition
        ///          4 bit value corresponds to tabJust
        ///          4 bit value corresponds to tlc, defined by below enums
        /// </summary>
        public sbyte[] Rgtbd {
            get { return field_67_rgtbd; }
            set { this.field_67_rgtbd = value; }
        }

        private sbyte[] field_67_rgtbd;

        /// <summary>
        ///An index to the table properties. This has the value
        ///        of static value 0 if not in a table.
        /// </summary>
        public sbyte Itap {
            get { return field_68_itap; }
            set { this.field_68_itap = value; }
        }

        private sbyte field_68_itap;

        /// <summary>
        ///If 1, row mark is inside a table. No attributes
        ///          currently known to Word INTERNALLY.
        ///          Word4.0 style representation of Intbl.
        /// </summary>
        public sbyte FTtpEmbedded {
            get { return field_69_fTtpEmbedded; }
            set { this.field_69_fTtpEmbedded = value; }
        }

        private sbyte field_69_fTtpEmbedded;

        /// <summary>
        ///If 1, at least one cell in the current row is nested within
        ///          one or more tables.
        /// </summary>
        public sbyte FInnerTableCell {
            get { return field_70_fInnerTableCell; }
            set { this.field_70_fInnerTableCell = value; }
        }

        private sbyte field_70_fInnerTableCell;

        /// <summary>
        ///If 1, table rows which cannot fit on the same page will be
        ///          allowed to overlap each other.
        /// </summary>
        public sbyte FNoAllowOverlap {
            get { return field_71_fNoAllowOverlap; }
            set { this.field_71_fNoAllowOverlap = value; }
        }

        private sbyte field_71_fNoAllowOverlap;

        /// <summary>
        ///If 1, the paragraph is to be overlapped and combined with the
        ///          preceding paragraph on the same line when rendered.
        /// </summary>
        public sbyte FContextualSpacing {
            get { return field_72_fContextualSpacing; }
            set { this.field_72_fContextualSpacing = value; }
        }

        private sbyte field_72_fContextualSpacing;

        /// <summary>
        ///Right indent in character units. This value is specified in
        ///          one-hundredths of a character, where a character is defined as
        ///          being the width of the '0' (zero) glyph in the paragraph's font.
        /// </summary>
        public short DxcRight {
            get { return field_73_dxcRight; }
            set { this.field_73_dxcRight = value; }
        }

        private short field_73_dxcRight;

        /// <summary>
        ///Left indent in character units, measured from the
        ///          paragraph's left margin.
        /// </summary>
        public short DxcLeft {
            get { return field_74_dxcLeft; }
            set { this.field_74_dxcLeft = value; }
        }

        private short field_74_dxcLeft;

        /// <summary>
        ///First line indent in character units, relative
        ///          to Sprm.sprmPDxcLeft1, measured from the paragraph's left
        ///          indent.
        /// </summary>
        public short DxcLeft1 {
            get { return field_75_dxcLeft1; }
            set { this.field_75_dxcLeft1 = value; }
        }

        private short field_75_dxcLeft1;

        /// <summary>
        ///Vertical spacing above the paragraph in lines. This value is
        ///          expressed in one-hundredths of a line.
        /// </summary>
        public short DylBefore {
            get { return field_76_dylBefore; }
            set { this.field_76_dylBefore = value; }
        }

        private short field_76_dylBefore;

        /// <summary>
        ///Vertical spacing below the paragraph in lines. This value is
        ///          expressed in one-hundredths of a line.
        /// </summary>
        public short DylAfter {
            get { return field_77_dylAfter; }
            set { this.field_77_dylAfter = value; }
        }

        private short field_77_dylAfter;

        /// <summary>
        ///If 1, clear dyaBefore prior to usage.
        /// </summary>
        public sbyte FDyaBeforeAuto {
            get { return field_78_fDyaBeforeAuto; }
            set { this.field_78_fDyaBeforeAuto = value; }
        }

        private sbyte field_78_fDyaBeforeAuto;

        /// <summary>
        ///If 1, clear dyaAfter prior to usage.
        /// </summary>
        public sbyte FDyaAfterAuto {
            get { return field_79_fDyaAfterAuto; }
            set { this.field_79_fDyaAfterAuto = value; }
        }

        private sbyte field_79_fDyaAfterAuto;

        /// <summary>
        ///If 1, the PAP has old tabs.
        /// </summary>
        public sbyte FHasOldProps {
            get { return field_80_fHasOldProps; }
            set { this.field_80_fHasOldProps = value; }
        }

        private sbyte field_80_fHasOldProps;

        /// <summary>
        ///ipgp
        /// </summary>
        public int Ipgp {
            get { return field_81_ipgp; }
            set { this.field_81_ipgp = value; }
        }

        private int field_81_ipgp;

        /// <summary>
        ///hplcnf
        /// </summary>
        public int Hplcnf {
            get { return field_82_hplcnf; }
            set { this.field_82_hplcnf = value; }
        }

        private int field_82_hplcnf;

        public int Rsid {
            get { return field_83_rsid; }
            set { this.field_83_rsid = value; }
        }

        private int field_83_rsid;

        public short IstdList {
            get { return field_84_istdList; }
            set { this.field_84_istdList = value; }
        }

        private short field_84_istdList;

        private sbyte field_85_rpf;

        /// <summary>
        ///rpf
        /// </summary>
        public sbyte Rpf {
            get { return field_85_rpf; }
            set { this.field_85_rpf = value; }
        }

        /// <summary>
        /// fVertical, fBackward and fRotateFont address bits of field_36_fontAlign, while
        /// fMinHeight and dyaHeight address field_55_wHeightAbs. The three fontAlign masks must
        /// stay distinct so that setting one flag does not overwrite another.
        /// </summary>
        private static readonly BitField fVertical = new BitField(0x0001);
        private static readonly BitField fBackward = new BitField(0x0002);
        private static readonly BitField fMinHeight = new BitField(0x8000);
        private static readonly BitField fRotateFont = new BitField(0x0004);
        private static readonly BitField dyaHeight = new BitField(0x7FFF);

        /// <summary>
        /// Gets or sets if the characters are to be displayed vertically.
        /// </summary>
        public bool FVertical {
            // The short is widened to int before the mask test. Sign extension only affects bits
            // above 15, so the low flag bits read the same.
            get {
                return fVertical.isSet((int)field_36_fontAlign);
            }
            // setBoolean returns an int, and the cast back to short keeps the low 16 bits, which
            // contain every fontAlign mask used here. Other bits of fontAlign keep their values.
            set {
                field_36_fontAlign = (short)fVertical.setBoolean((int)field_36_fontAlign, value);
            }
        }

        /// <summary>
        /// Gets or sets the height of this paragraph frame.
        /// </summary>
        public short DyaHeight {
            // The masked result is at most 0x7FFF = 32767, so the cast to short never yields a
            // negative height.
            get {
                return (short)dyaHeight.getValue(field_55_wHeightAbs);
            }
            // Only bits under the 0x7FFF mask are written, leaving the FMinHeight bit as it was. A
            // height above 0x7FFF does not fit the 15-bit mask.
            set {
                field_55_wHeightAbs = dyaHeight.setValue(field_55_wHeightAbs, value);
            }
        }

        /// <summary>
        /// Gets or set the flag that determines whether the height of the specified paragraph frame.
        /// </summary>
        public bool FMinHeight {
            get {
                return fMinHeight.isSet(field_55_wHeightAbs);
            }
            // Only the 0x8000 bit changes, so the stored height is kept.
            set {
                field_55_wHeightAbs = fMinHeight.setBoolean(field_55_wHeightAbs, value);
            }
        }

        /// <summary>
        ///If 1, metafile graphics should be flipped around the y-axis
        /// </summary>
        public sbyte getFBackward() {
            return field_37_fBackward;
        }

        /// <summary>
        /// If 1, metafile graphics should be flipped around the
        /// x-axis
        /// </summary>
        public sbyte getFRotateFont() {
            return field_38_fRotateFont;
        }

        /// <summary>
        /// An integer literal such as 1 converts to sbyte and binds to this overload, not the bool
        /// one, so it writes field_37_fBackward rather than the fontAlign bit.
        /// </summary>
        public void setFBackward(sbyte field_37_fBackward) {
            this.field_37_fBackward = field_37_fBackward;
        }

        public void setFRotateFont(sbyte field_38_fRotateFont) {
            this.field_38_fRotateFont = field_38_fRotateFont;
        }
        /// <summary>
        /// This writes the flag bit in fontAlign, not field_37_fBackward, so getFBackward does not
        /// see the change.
        /// </summary>
        public void setFBackward(bool value) {
            field_36_fontAlign = (short)fBackward.setBoolean(field_36_fontAlign, value);
        }

        public bool isFBackward() {
            return fBackward.isSet(field_36_fontAlign);
        }
        /// <summary>
        /// This writes the 0x0004 bit in fontAlign, not field_38_fRotateFont, so getFRotateFont
        /// does not see the change.
        /// </summary>
        public void setFRotateFont(bool value) {
            field_36_fontAlign = (short)fRotateFont.setBoolean(field_36_fontAlign, value);
        }

        public bool isFRotateFont() {
            return fRotateFont.isSet(field_36_fontAlign);
        }



        /// <summary>
        /// The constructor is protected so only derived types create instances. It initializes
        /// nothing, and all fields keep their defaults.
        /// </summary>
        protected PAPAbstractType() {
        }
    }
}
