/*
 * Exposes a Word document-properties block, read from a table-stream byte array, as named settings
 * over the base type's raw fields. The constructor copies the block into a buffer at least as
 * large as the base layout, passes it to fillFields, and keeps the nFIB it was given. Many
 * compatibility settings exist as an older field and a 2K field: getters choose between them by
 * comparing nFIB with WORD2K, and most setters write both, so either reading stays consistent.
 * Settings backed only by a 2K field report a fixed default below that threshold, though their
 * setters still store the value. The protection level and the enforcement flags interact, so a
 * level only shows once enforcement is on.
 */
using System;
namespace RalraRa.OfficeWriter.WordWriter
{    
    sealed class WordDocumentProperties : DOPAbstractType, IToDebugString
    {
        /// <summary>
        /// Threshold compared with _nFIB throughout: values at or above it read the 2K fields, and
        /// values below it read the older fields or fixed defaults.
        /// </summary>
        private const int WORD2K = 217;

        /// <summary>
        /// Only getters consult this, so setters store their values the same way whatever format
        /// number the object was built with.
        /// </summary>
        private readonly int _nFIB;

        /// <summary>
        /// Copies size bytes from offset in tableStream into a zero-filled buffer at least
        /// DOPAbstractType.Size long, so fillFields always reads a full block from position 0. A
        /// 100-byte block with a Size of 120 leaves bytes 100 to 119 zero, while a block longer
        /// than Size gets a buffer of its own length. Array.Copy throws if offset plus size runs
        /// past tableStream.
        /// </summary>
        public WordDocumentProperties(int nFIB, sbyte[] tableStream, int offset, int size)
        {
            sbyte[] convertToClassData = new sbyte[Math.Max(DOPAbstractType.Size, size)];
            System.Array.Copy(tableStream, offset, convertToClassData, 0, size);
            fillFields(convertToClassData, 0);
            _nFIB = nFIB;
        }

        /// <summary>
        /// Lvl is an sbyte, so the setter keeps only the low 8 bits: 300 is stored and read back as
        /// 44, and only -128 to 127 round-trip unchanged.
        /// </summary>
        public int DisplayedOutlineLevels
        {
            get
            {
                return Lvl;
            }
            set
            {
                Lvl = (sbyte)value;
            }
        }

        /// <summary>
        /// Plain view flags like this one read and write a single field with no nFIB check.
        /// </summary>
        public bool DisplayFieldResults
        {
            get
            {
                return FPagResults;
            }
            set
            {
                FPagResults = value;
            }
        }

        public bool DisplayHidden
        {
            get
            {
                return FPagHidden;
            }
            set
            {
                FPagHidden = value;
            }
        }


        /// <summary>
        /// WvkSaved holds the ViewType's numeric code: the getter maps it back through findByValue,
        /// and the setter stores value.Value cut to 8 bits.
        /// </summary>
        public WordViewSettings.ViewType DocumentView
        {
            get
            {
                return WordViewSettings.ViewType.findByValue(WvkSaved);
            }
            set
            {
                WvkSaved = (sbyte)value.Value;
            }
        }


        public bool EnvelopeVisible
        {
            get
            {
                return FEnvelopeVis;
            }
            set
            {
                FEnvelopeVis = value;
            }
        }

        public bool IncludeFooterInBorder
        {
            get
            {
                return FIncludeFooter;
            }
            set
            {
                FIncludeFooter = value;
            }
        }

        public bool IncludeHeaderInBorder
        {
            get
            {
                return FIncludeHeader;
            }
            set
            {
                FIncludeHeader = value;
            }
        }


        public bool ShadeFormFields
        {
            get
            {
                return FShadeFormData;
            }
            set
            {
                FShadeFormData = value;
            }
        }

        /// <summary>
        /// WScaleSaved is a short, so values outside -32768 to 32767 wrap: 70000 is stored and read
        /// back as 4464.
        /// </summary>
        public int ZoomPercentage
        {
            get
            {
                return WScaleSaved;
            }
            set
            {
                WScaleSaved = (short)value;
            }
        }

        /// <summary>
        /// Same code round trip as DocumentView, with ZkSaved holding the ZoomType value.
        /// </summary>
        public WordViewSettings.ZoomType Zoom
        {
            get
            {
                return WordViewSettings.ZoomType.findByValue(ZkSaved);
            }
            set
            {
                ZkSaved = (sbyte)value.Value;
            }
        }

        /// <summary>
        /// The 2K field is stored inverted, so the getter negates it and the setter writes !value.
        /// Below WORD2K the getter returns true regardless; setting false there is stored in the
        /// field but still reads back true until the nFIB is at least WORD2K.
        /// </summary>
        public bool AdjustTableLineHeight
        {
            get
            {
                return _nFIB < WORD2K || !FDontAdjustLineHeightInTable2K;
            }
            set
            {
                this.FDontAdjustLineHeightInTable2K = !value;
            }
        }

        /// <summary>
        /// Backed only by a 2K field: below WORD2K it reads false whatever was set, and at or above
        /// it returns FAlignTablesRowByRow2K directly.
        /// </summary>
        public bool AlignRowsIndependent
        {
            get
            {
                return _nFIB >= WORD2K && FAlignTablesRowByRow2K;
            }

            set
            {
                FAlignTablesRowByRow2K = value;
            }
        }

        /// <summary>
        /// Both backing fields are stored negated; the getter picks FNoExtLeading2K or FNoLeading
        /// by nFIB, and the setter updates both together, so the answer is the same on either side
        /// of WORD2K.
        /// </summary>
        public bool AllowLeading
        {
            get
            {
                if (_nFIB >= WORD2K)
                {
                    return !FNoExtLeading2K;
                }
                return !this.FNoLeading;
            }
            set
            {
                FNoLeading = !value;
                FNoExtLeading2K = !value;
            }
        }

        /// <summary>
        /// Same inverted 2K pattern as AdjustTableLineHeight: true below WORD2K, otherwise
        /// !FDontSnapToGridInCell2K.
        /// </summary>
        public bool AllowSnapInCells
        {
            get
            {
                return _nFIB < WORD2K || !FDontSnapToGridInCell2K;
            }
            set
            {
                FDontSnapToGridInCell2K = !value;
            }
        }

        /// <summary>
        /// An nFIB of 216 reads true regardless, and 217 reads !FDontBreakWrappedTables2K.
        /// </summary>
        public bool AllowTableBreaks
        {
            get
            {
                return this._nFIB < WORD2K || !this.FDontBreakWrappedTables2K;
            }
            set
            {
                FDontBreakWrappedTables2K = !value;
            }
        }

        /// <summary>
        /// With nFIB 216 this reads false even after setting true; with 217 it returns what was
        /// set.
        /// </summary>
        public bool ApplyBreakingRules
        {
            get
            {
                return _nFIB >= WORD2K && FApplyBreakingRules2K;
            }
            set
            {
                FApplyBreakingRules2K = value;
            }
        }

        /// <summary>
        /// 2K-only flag: false below WORD2K, otherwise FUseAutospaceForFullWidthAlpha2K as stored.
        /// </summary>
        public bool AutospaceLike95
        {
            get
            {
                return _nFIB >= WORD2K && FUseAutospaceForFullWidthAlpha2K;
            }
            set
            {
                FUseAutospaceForFullWidthAlpha2K = value;
            }
        }

        /// <summary>
        /// Like AllowLeading: negated older and 2K fields chosen by nFIB, with both written by the
        /// setter.
        /// </summary>
        public bool BalanceColumns
        {
            get
            {
                if (_nFIB >= WORD2K)
                {
                    return !this.FNoColumnBalance2K;
                }
                return !this.FNoColumnBalance;
            }
            set
            {
                FNoColumnBalance = !value;
                FNoColumnBalance2K = !value;
            }
        }

        public bool BorderRulesLike6
        {
            get
            {
                return _nFIB >= WORD2K && FWW6BorderRules2K;
            }
            set
            {
                FWW6BorderRules2K = value;
            }
        }

        /// <summary>
        /// The getter reads FConvMailMergeEsc2K or FConvMailMergeEsc by nFIB, but the setter writes
        /// only FConvMailMergeEsc2K, so below WORD2K the value read is the one loaded by the
        /// constructor.
        /// </summary>
        public bool ConvertMailMergeEsc
        {
            get
            {
                if (_nFIB >= WORD2K)
                {
                    return this.FConvMailMergeEsc2K;
                }
                return this.FConvMailMergeEsc;
            }
            set
            {
                FConvMailMergeEsc2K = value;
            }
        }

        /// <summary>
        /// 2K-only flags from here on follow the same rule: false below WORD2K, the stored field
        /// otherwise.
        /// </summary>
        public bool ExactOnTop
        {
            get
            {
                return _nFIB >= WORD2K && FExactOnTop2K;
            }
            set
            {
                FExactOnTop2K = value;
            }
        }

        public bool ExpandShiftReturn
        {
            get
            {
                return _nFIB >= WORD2K && FExpShRtn2K;
            }
            set
            {
                FExpShRtn2K = value;
            }
        }

        public bool FootnotesLike97
        {
            get
            {
                return _nFIB >= WORD2K && FFtnLayoutLikeWW82K;
            }
            set
            {
                FFtnLayoutLikeWW82K = value;
            }
        }

        public bool GrowTableAutoFit
        {
            get
            {
                return _nFIB >= WORD2K && FGrowAutoFit2K;
            }
            set
            {
                FGrowAutoFit2K = value;
            }
        }

        public bool JustifyLikeWP6
        {
            get
            {
                return _nFIB >= WORD2K && FWPJust2K;
            }
            set
            {
                FWPJust2K = value;
            }
        }

        public bool LeaveBackslashAlone
        {
            get
            {
                return _nFIB >= WORD2K && FLeaveBackSlashAlone2K;
            }
            set
            {
                FLeaveBackSlashAlone2K = value;
            }
        }

        public bool LineBreaksLike97
        {
            get
            {
                return _nFIB >= WORD2K && FUseWord97LineBreakingRules2K;
            }
            set
            {
                FUseWord97LineBreakingRules2K = value;
            }
        }

        public bool LineWrapLike6
        {
            get
            {
                return _nFIB >= WORD2K && FLineWrapLikeWord62K;
            }
            set
            {
                FLineWrapLikeWord62K = value;
            }
        }

        /// <summary>
        /// Both fields are written, so after a set the getter returns the new value whichever field
        /// nFIB selects.
        /// </summary>
        public bool MapPrintColor
        {
            get
            {
                if (_nFIB >= WORD2K)
                {
                    return this.FMapPrintTextColor2K;
                }
                return this.FMapPrintTextColor;
            }
            set
            {
                FMapPrintTextColor = value;
                FMapPrintTextColor2K = value;
            }
        }

        /// <summary>
        /// Not gated by nFIB; reads and writes FMirrorMargins for every format.
        /// </summary>
        public bool MirrorMargins
        {
            get
            {
                return this.FMirrorMargins;
            }
            set
            {
                FMirrorMargins = value;
            }
        }

        /// <summary>
        /// Dual-field setting chosen by nFIB; the setter keeps FNoSpaceRaiseLower and its 2K twin
        /// equal.
        /// </summary>
        public bool NoSpaceForRaisedLower
        {
            get
            {
                if (_nFIB >= WORD2K)
                {
                    return this.FNoSpaceRaiseLower2K;
                }
                return this.FNoSpaceRaiseLower;
            }
            set
            {
                FNoSpaceRaiseLower = value;
                FNoSpaceRaiseLower2K = value;
            }
        }

        /// <summary>
        /// Same dual-field rule, with FNoTabForInd and FNoTabForInd2K written together.
        /// </summary>
        public bool NoTabForIndent
        {
            get
            {
                if (_nFIB >= WORD2K)
                {
                    return this.FNoTabForInd2K;
                }
                return this.FNoTabForInd;
            }
            set
            {
                FNoTabForInd = value;
                FNoTabForInd2K = value;
            }
        }

        public bool ShapesLike97
        {
            get
            {
                return this._nFIB >= WORD2K && this.FSpLayoutLikeWW82K;
            }
            set
            {
                FSpLayoutLikeWW82K = value;
            }
        }

        /// <summary>
        /// Dual-field setting; both frame-break fields are set so the nFIB choice does not change
        /// the result.
        /// </summary>
        public bool ShowBreaksInFrames
        {
            get
            {
                if (_nFIB >= WORD2K)
                {
                    return this.FShowBreaksInFrames2K;
                }
                return this.FShowBreaksInFrames;
            }
            set
            {
                FShowBreaksInFrames = value;
                FShowBreaksInFrames2K = value;
            }
        }

        /// <summary>
        /// Single field with no nFIB check.
        /// </summary>
        public bool SnapPageBorder
        {
            get
            {
                return this.FSnapBorder;
            }
            set
            {
                FSnapBorder = value;
            }
        }

        public bool SpaceLikeWP5
        {
            get
            {
                return _nFIB >= WORD2K && FWPSpace2K;
            }
            set
            {
                FWPSpace2K = value;
            }
        }

        public bool SubBasedOnSize
        {
            get
            {
                return _nFIB >= WORD2K && FSubOnSize2K;
            }
            set
            {
                FSubOnSize2K = value;
            }
        }

        public bool SuppressExtraAfter
        {
            get
            {
                return _nFIB >= WORD2K && FExtraAfter2K;
            }
            set
            {
                FExtraAfter2K = value;
            }
        }

        /// <summary>
        /// The 2K field is read from WORD2K upward and FSupressSpdfAfterPageBreak below it; both
        /// are written on set.
        /// </summary>
        public bool SuppressSpaceAfterPageBreak
        {
            get
            {
                if (_nFIB >= WORD2K)
                {
                    return this.FSuppressSpBfAfterPgBrk2K;
                }
                return this.FSupressSpdfAfterPageBreak;
            }
            set
            {
                FSuppressSpBfAfterPgBrk2K = value;
                FSupressSpdfAfterPageBreak = value;
            }
        }

        /// <summary>
        /// Dual-field setting; the setter writes both, so either reading agrees.
        /// </summary>
        public bool SuppressSpacingLike5
        {
            get
            {
                if (_nFIB >= WORD2K)
                {
                    return this.FSuppressTopSpacingMac52K;
                }
                return this.FSuppressTopSPacingMac5;
            }
            set
            {
                FSuppressTopSpacingMac52K = value;
                FSuppressTopSPacingMac5 = value;
            }
        }

        /// <summary>
        /// 2K-only: false below WORD2K, otherwise F2ptExtLeadingOnly2K.
        /// </summary>
        public bool SuppressSpacingLikeWP
        {
            get
            {
                return _nFIB >= WORD2K && F2ptExtLeadingOnly2K;
            }
            set
            {
                F2ptExtLeadingOnly2K = value;
            }
        }

        /// <summary>
        /// The getter chooses FSuppressTopSpacing2K or FSupressTopSpacing by nFIB; the setter
        /// writes both.
        /// </summary>
        public bool SupressTopSpacing
        {
            get
            {
                if (_nFIB >= WORD2K)
                {
                    return this.FSuppressTopSpacing2K;
                }
                return this.FSupressTopSpacing;
            }
            set
            {
                FSuppressTopSpacing2K = value;
                FSupressTopSpacing = value;
            }
        }

        /// <summary>
        /// Dual-field setting for facing-page borders, with both fields kept equal by the setter.
        /// </summary>
        public bool SwapBorders
        {
            get
            {
                if (_nFIB >= WORD2K)
                {
                    return this.FSwapBordersFacingPgs2K;
                }
                return this.FSwapBordersFacingPgs;
            }
            set
            {
                FSwapBordersFacingPgs = value;
                FSwapBordersFacingPgs2K = value;
            }
        }

        public bool TableRowsApart
        {
            get
            {
                return _nFIB >= WORD2K && FLayoutTableRowsApart2K;
            }
            set
            {
                FLayoutTableRowsApart2K = value;
            }
        }

        public bool TruncateFontHeight
        {
            get
            {
                return _nFIB >= WORD2K && FTruncFontHeight2K;
            }
            set
            {
                FTruncFontHeight2K = value;
            }
        }

        /// <summary>
        /// Inverted 2K flag: true below WORD2K, otherwise !FDntULTrlSpc2K; the setter stores the
        /// negation.
        /// </summary>
        public bool UnderlineTrailingSpaces
        {
            get
            {
                return _nFIB < WORD2K || !FDntULTrlSpc2K;
            }
            set
            {
                FDntULTrlSpc2K = !value;
            }
        }

        /// <summary>
        /// Inverted 2K flag with the same rule as UnderlineTrailingSpaces.
        /// </summary>
        public bool UseAsianBreakingRules
        {
            get
            {
                return _nFIB < WORD2K || !FDontUseAsianBreakRules2K;
            }
            set
            {
                FDontUseAsianBreakRules2K = !value;
            }
        }

        /// <summary>
        /// The getter chooses between FMWSmallCaps2K and FMWSmallCaps by nFIB; both are set
        /// together.
        /// </summary>
        public bool UseLargerSmallCaps
        {
            get
            {
                if (_nFIB >= WORD2K)
                {
                    return this.FMWSmallCaps2K;
                }
                return this.FMWSmallCaps;
            }
            set
            {
                FMWSmallCaps2K = value;
                FMWSmallCaps = value;
            }
        }

        /// <summary>
        /// 2K-only: reads false below WORD2K even after being set true.
        /// </summary>
        public bool UsePrinterMetrics
        {
            get
            {
                return _nFIB >= WORD2K && FPrintMet2K;
            }
            set
            {
                FPrintMet2K = value;
            }
        }

        public bool UseTableRawWidth
        {
            get
            {
                return _nFIB >= WORD2K && FLayoutRawTableWidth2K;
            }
            set
            {
                FLayoutRawTableWidth2K = value;
            }
        }

        public bool UseTableStylesLike2002
        {
            get
            {
                return _nFIB >= WORD2K && FUseWord2002TableStyleRules2K;
            }
            set
            {
                FUseWord2002TableStyleRules2K = value;
            }
        }

        /// <summary>
        /// Inverted 2K flag: true below WORD2K, otherwise !FDontWrapTextWithPunct2K.
        /// </summary>
        public bool WrapTextWithPunct
        {
            get
            {
                return _nFIB < WORD2K || !FDontWrapTextWithPunct2K;
            }
            set
            {
                FDontWrapTextWithPunct2K = !value;
            }
        }

        /// <summary>
        /// Dual-field setting; the setter writes FWrapTrailSpaces and FWrapTrailSpaces2K together.
        /// </summary>
        public bool WrapTrailingSpaces
        {
            get
            {
                if (_nFIB >= WORD2K)
                {
                    return FWrapTrailSpaces2K;
                }
                return this.FWrapTrailSpaces;
            }
            set
            {
                FWrapTrailSpaces = value;
                FWrapTrailSpaces2K = value;
            }
        }

        /// <summary>
        /// Passes the value straight to CConsecHypLim, with no range check here.
        /// </summary>
        public int AllowedConsecutiveHyphens
        {
            get
            {
                return this.CConsecHypLim;
            }
            set
            {
                CConsecHypLim = value;
            }
        }

        public bool AutoHyphen
        {
            get
            {
                return this.FAutoHyphen;
            }
            set
            {
                FAutoHyphen = value;
            }
        }

        public bool CapitalHyphenation
        {
            get
            {
                return this.FHyphCapitals;
            }
            set
            {
                FHyphCapitals = value;
            }
        }

        /// <summary>
        /// Passes straight through to DxaHotz, with no range check here.
        /// </summary>
        public int HyphenationWidth
        {
            get
            {
                return DxaHotz;
            }
            set
            {
                DxaHotz = value;
            }
        }

        // Revision flags
        public bool DisplayRevisions
        {
            // Revision properties map one-to-one onto single fields, with no nFIB check.
            get
            {
                return FRMView;
            }
            set
            {
                FRMView = value;
            }
        }

        public bool LockRevisionMarkingState
        {
            get
            {
                return FLockRev;
            }
            set
            {
                FLockRev = value;
            }
        }

        public bool PrintRevisions
        {
            get
            {
                return FRMPrint;
            }
            set
            {
                FRMPrint = value;
            }
        }

        public bool ShowAnnotationRevisions
        {
            get
            {
                return FAcetateShowAtn;
            }
            set
            {
                FAcetateShowAtn = value;
            }
        }

        public bool ShowFormattingRevisions
        {
            get
            {
                return FHidFcc;
            }
            set
            {
                FHidFcc = value;
            }
        }

        public bool ShowInkRevisions
        {
            get
            {
                return FAcetateShowInkAtn;
            }
            set
            {
                FAcetateShowInkAtn = value;
            }
        }

        public bool ShowInsertDeleteRevisions
        {
            get
            {
                return FAcetateShowInsDel;
            }
            set
            {
                FAcetateShowInsDel = value;
            }
        }

        public bool ShowMarkupRevisions
        {
            get
            {
                return FAcetateShowMarkup;
            }
            set
            {
                FAcetateShowMarkup = value;
            }
        }

        public bool TrackChanges
        {
            get
            {
                return FRevMarking;
            }
            set
            {
                FRevMarking = value;
            }
        }

        // Protection Settings
        public bool AnnotationsLocked
        {
            // Protection flags below also map one-to-one onto single fields, except the two that
            // interact: DocumentProtected and EnforceDocumentProtection.
            get
            {
                return FLockAtn;
            }
            set
            {
                FLockAtn = value;
            }
        }

        public bool AutoFormatOverride
        {
            get
            {
                return FAutoFmtOverride;
            }
            set
            {
                FAutoFmtOverride = value;
            }
        }

        /// <summary>
        /// Setting a level does not turn enforcement on. Set a level with enforcement off and this
        /// still reads None; once EnforceDocumentProtection is set true, it returns that level.
        /// Setting None later clears enforcement, so a level set after that stays hidden until
        /// enforcement is turned on again.
        /// </summary>
        public DocumentProtection.ProtectionLevel DocumentProtected
        {
            get
            {
                // With enforcement off, the stored IDocCurProt is ignored and None is reported.
                if (FEnforceDocProt)
                {
                    return DocumentProtection.ProtectionLevel.findByValue(IDocCurProt);
                }
                return DocumentProtection.ProtectionLevel.None;
            }
            set
            {
                // Only None touches the enforcement flags; other levels leave them as they are.
                if (value == DocumentProtection.ProtectionLevel.None)
                {
                    FEnforceDocProt = false;
                    FProtEnabled = false;
                }
                // The level code is written even for None, so the stored code always matches the
                // last value set.
                this.IDocCurProt = (sbyte)(value.Value);
            }
        }

        /// <summary>
        /// The setter keeps FEnforceDocProt and FProtEnabled equal, while the getter reads only
        /// FEnforceDocProt.
        /// </summary>
        public bool EnforceDocumentProtection
        {
            get
            {
                return this.FEnforceDocProt;
            }
            set
            {
                FEnforceDocProt = value;
                FProtEnabled = value;
            }
        }

        public bool SelectOnlyFormFields
        {
            get
            {
                return this.FDispFormFldSel;
            }
            set
            {
                FDispFormFldSel = value;
            }
        }

        public bool StylesLocked
        {
            get
            {
                return FStyleLock;
            }
            set
            {
                FStyleLock = value;
            }
        }

        /// <summary>
        /// Prefixes the runtime type's full name to this object's ToString output.
        /// </summary>
        public string ToDebugString()
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder(GetType().FullName + ": \n");
            buf.Append(this.ToString());
            return buf.ToString();
        }




    }
}
