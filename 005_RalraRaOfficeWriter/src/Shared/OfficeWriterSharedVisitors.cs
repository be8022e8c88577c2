/*
 * Declares the shared contracts and fixed tables for the writer code. The interfaces cover several
 * areas: viewing and walking a tree of properties and nodes, listening to write and string-table
 * events, and the Word model's positioning, font, paragraph and table formatting. Each interface
 * only fixes the members that implementations must expose, and no behaviour lives here. Parent
 * extends Child and AbsolutePositioningModel extends IToDebugString, so implementers must satisfy
 * the base contract as well. The constants are compile-time const values, so C# copies them into
 * each use site, and changing one takes effect only where the using code is recompiled.
 */
using RalraRa.OfficeWriter.Shared;
using RalraRa.OfficeWriter.WordWriter;
using System.Collections.Generic;

namespace RalraRa.OfficeWriter.Shared
{
    /// <summary>
    /// Lets a node present itself for display in two shapes, an object array or an enumerator of
    /// objects, with ShortDescription as a brief label; preferArray is how the node says which of
    /// the two shapes a viewer should use.
    /// </summary>
    interface POIFSViewable
    {
        object[] ViewableArray { get; }
        /// <summary>
        /// This is an IEnumerator, not an IEnumerable, so each read of the property hands back a
        /// cursor, and MoveNext must be called on it before Current is valid.
        /// </summary>
        IEnumerator<object> ViewableIterator { get; }
        string ShortDescription { get; }
        bool preferArray();
    }

    /// <summary>
    /// The parameter is named event_Renamed because event is a reserved word in C# and cannot be
    /// used as a plain identifier.
    /// </summary>
    interface POIFSWriterListener
    {
        void processPOIFSWriterEvent(POIFSWriterEvent event_Renamed);
    }

    /// <summary>
    /// A node that is itself a Child and can also hold Property children; setPreviousChild and
    /// setNextChild accept any Child, so a parent's neighbours may be leaves or other parents.
    /// </summary>
    interface Parent : Child
    {
        /// <summary>
        /// Returned as an IEnumerator, so callers must call MoveNext before reading Current, and
        /// should read the property again for a new pass rather than rely on Reset.
        /// </summary>
        IEnumerator<Property> Children { get; }
        /// <summary>
        /// addChild takes a Property while the sibling setters take a Child, so anything added as a
        /// child must be a Property, not just any Child.
        /// </summary>
        void addChild(Property property);
        void setPreviousChild(Child child);
        void setNextChild(Child child);
    }

    /// <summary>
    /// Fields of a compound-file directory entry: each entry holds a 64-byte name and a 2-byte name
    /// length, then a one-byte object type at byte 66; that type is 1 for a storage, 2 for a stream
    /// and 5 for the root entry.
    /// </summary>
    internal struct PropertyConstants_Fields
    {
        public const int PROPERTY_TYPE_OFFSET = 66;
        /// <summary>
        /// Declared as sbyte, so these codes compare directly with a value taken from a signed-byte
        /// buffer without a cast.
        /// </summary>
        public const sbyte DIRECTORY_TYPE = 1;
        public const sbyte DOCUMENT_TYPE = 2;
        public const sbyte ROOT_TYPE = 5;
    }

    /// <summary>
    /// Pull-style iteration over Node values, in which callers test hasNext before each call to
    /// next.
    /// </summary>
    interface TranslatingIterator
    {
        bool hasNext();
        Node next();
    }

    /// <summary>
    /// writeEvent takes the event as a plain object, so each implementation must check its runtime
    /// type before using it; StreamSize is an int, so it cannot report a size above int.MaxValue
    /// bytes.
    /// </summary>
    interface WriteEventListener
    {
        int StreamSize { get; }
        int writeEvent(object event_Renamed);
    }
}


namespace RalraRa.OfficeWriter.WordWriter
{
    /// <summary>
    /// Position and size of a positioned frame, all read-write; X and Y are measured from the
    /// references chosen by OriginX and OriginY, so changing an origin moves where the same X or Y
    /// lands. As an IToDebugString, every implementation must also provide ToDebugString.
    /// </summary>
    interface AbsolutePositioningModel
    : IToDebugString
    {
        int X { get; set; }
        int Y { get; set; }
        int Width { get; set; }
        int Height { get; set; }
        bool HeightExact { get; set; }
        AbsolutePositioning.HorizontalOrigin OriginX { get; set; }
        AbsolutePositioning.VerticalOrigin OriginY { get; set; }
    }

    /// <summary>
    /// The smallest field contract: it exposes only a length, as an int.
    /// </summary>
    interface FieldValue
    {
        int Length { get; }
    }

    /// <summary>
    /// Character formatting for a run. Most members are read-write, but Shading and Border are
    /// get-only, so they cannot be replaced through this interface; any change must go through the
    /// returned ShadingDescriptor or BorderCode object.
    /// </summary>
    interface FontModel
    {
        bool Bold { get; set; }
        bool Italic { get; set; }
        bool Outlined { get; set; }
        bool SmallCaps { get; set; }
        bool Caps { get; set; }
        bool Hidden { get; set; }
        bool Shadow { get; set; }
        bool Strike { get; set; }
        bool Embossed { get; set; }
        bool Engraved { get; set; }
        bool DoubleStrike { get; set; }
        bool NoProofChecking { get; set; }
        /// <summary>
        /// FontSize and Kerning are doubles while CharacterSpacing and CharacterScaling are ints,
        /// so fractional values survive only in the double members.
        /// </summary>
        double FontSize { get; set; }
        string FontName { get; set; }
        int CharacterSpacing { get; set; }
        /// <summary>
        /// TextColor, UnderlineColor and Highlight use System.Drawing.Color, whose default value is
        /// Color.Empty; this is distinct from every named colour, including black.
        /// </summary>
        System.Drawing.Color TextColor { get; set; }
        int CharacterScaling { get; set; }
        Font.ScriptType SuperSubScript { get; set; }
        double VerticalPosition { get; set; }
        Font.UnderlineType Underline { get; set; }
        Font.Hyphenation HyphenationRule { get; set; }
        double Kerning { get; set; }
        System.Drawing.Color UnderlineColor { get; set; }
        ShadingDescriptor Shading { get; }
        BorderCode Border { get; }
        Font.TextAnimation Animation { get; set; }
        System.Drawing.Color Highlight { get; set; }
        FontModelImpl SafeProps { get; }
        Font FontInterface { get; }
    }

    /// <summary>
    /// A single-method contract for a diagnostic string, inherited by AbsolutePositioningModel.
    /// </summary>
    interface IToDebugString
    {
        string ToDebugString();
    }

    /// <summary>
    /// count is a uint, so a caller can never pass a negative count.
    /// </summary>
    interface IWordDump
    {
        void WordDump(DumpToXml dumper, uint count);
    }

    /// <summary>
    /// Template lifecycle as its members lay it out: Open reads a template from a stream, with
    /// closeOnFinish deciding whether that stream is closed when done; Process merges
    /// WordTemplateData into the template; Save writes the result to a stream, and SaveExtension
    /// and ContentType describe that output.
    /// </summary>
    interface IWordTemplate
    {
        WordWriterPropertyBag PropertyBag { get; }
        string SaveExtension { get; }
        string ContentType { get; set; }
        /// <summary>
        /// Bookmarks lists bookmark names, and GetFieldMarkers has a second overload scoped to a
        /// single bookmark; SupportsNestedBookmarks says whether a template handles bookmarks
        /// inside bookmarks.
        /// </summary>
        string[] Bookmarks { get; }
        bool SupportsNestedBookmarks { get; }
        void Process(bool useGlobalBookmark, WordTemplateData wordTemplateData);
        void Save(System.IO.Stream stream);
        string[] GetFieldMarkers();
        string[] GetFieldMarkers(string bookmark);
        void Open(System.IO.Stream stream, bool closeOnFinish);
    }

    /// <summary>
    /// Gives XML-writing code a single place to send error messages as plain strings.
    /// </summary>
    interface IWordWriterXmlBase
    {
        void ReportError(string message);
    }

    /// <summary>
    /// Paragraph formatting model. LineSpacing and LineSpacingRule are get-only and change together
    /// through setLineSpacing, so through this interface a spacing value is never set without its
    /// rule. Indents are read and written per IndentLocation in twips, and borders are read per
    /// Border.Location.
    /// </summary>
    interface ParagraphFormattingModel
    {
        bool KeepLinesTogether { get; set; }
        bool KeepWithNext { get; set; }
        bool PageBreakBefore { get; set; }
        bool LineNumberingAllowed { get; set; }
        ParagraphFormatting.SpacingRule LineSpacingRule { get; }
        int SpaceBefore { get; set; }
        int SpaceAfter { get; set; }
        /// <summary>
        /// AbsolutePositioning and Shading are get-only, like Shading in the font model, so they
        /// are changed through the returned objects rather than replaced.
        /// </summary>
        AbsolutePositioning AbsolutePositioning { get; }
        bool AllowAutoHyphenation { get; set; }
        bool WidowControl { get; set; }
        bool BeforeAutoSpacing { get; set; }
        bool AfterAutoSpacing { get; set; }
        ParagraphFormatting.Justification TextJustification { get; set; }
        ShadingDescriptor Shading { get; }
        ParagraphFormattingModelImpl SafeProps { get; }
        ParagraphFormatting FormattingInterface { get; }
        int LineSpacing { get; }
        void setLineSpacing(int spacing, ParagraphFormatting.SpacingRule type);
        int getIndent(ParagraphFormatting.IndentLocation location);
        /// <summary>
        /// The argument order is value first, then location; TableFormattingModel.setDefaultPadding
        /// takes them the other way round, so check which of the two is being called when editing.
        /// </summary>
        void setIndent(int twips, ParagraphFormatting.IndentLocation location);
        BorderCode getBorder(Border.Location location);
    }

    /// <summary>
    /// Change notifications for text. Each callback gives a start and a length as cpStart and
    /// cpLen, plus the ElementModel that caused the change; textInserted also says whether a new
    /// run was made, and sectionInserted passes an index.
    /// </summary>
    interface RangeChangeListener
    {
        void textInserted(int cpStart, int cpLen, bool newRun, ElementModel source);
        void textDeleted(int cpStart, int cpLen, ElementModel source);
        void paragraphInserted(int cpStart, int cpLen, ElementModel source);
        void sectionInserted(int cpStart, int cpLen, int index, ElementModel source);
    }

    /// <summary>
    /// Opcodes for property modifiers (sprms) in the Word binary format. Each is a 16-bit value
    /// whose top three bits give the operand size and whose next three bits give the group. For
    /// example, SprmCFBold is 2101, or 0x0835, with size code 0 (a one-byte operand) and group 2
    /// (character); SprmPDxaLeft is 33886, or 0x845E, with size code 4 (two bytes) and group 1
    /// (paragraph). Groups 3, 4 and 5 are picture, section and table, as in SprmPicBrcTop, SprmSBkc
    /// and SprmTJc.
    /// </summary>
    internal static class SprmConstants
    {
        /// <summary>
        /// SprmCBrc and SprmCBrc80 are separate opcodes with different operand sizes: 51826 is
        /// 0xCA72, size code 6 (variable length), while 26725 is 0x6865, size code 3 (four bytes).
        /// An operand built for one must not be written under the other.
        /// </summary>
        public const ushort SprmCBrc = 51826;
        public const ushort SprmCBrc80 = 26725;
        public const ushort SprmCCharScale = 18514;
        public const ushort SprmCCnf = 51845;
        public const ushort SprmCCv = 26736;
        public const ushort SprmCCvUl = 26743;
        public const ushort SprmCDispFldRMark = 51810;
        public const ushort SprmCDttmRMark = 26629;
        public const ushort SprmCDttmRMarkDel = 26724;
        public const ushort SprmCDxaSpace = 34880;
        public const ushort SprmCFBiDi = 2138;
        public const ushort SprmCFBold = 2101;
        public const ushort SprmCFBoldBi = 2140;
        public const ushort SprmCFCaps = 2107;
        public const ushort SprmCFComplexScripts = 2178;
        public const ushort SprmCFData = 2054;
        public const ushort SprmCFDStrike = 10835;
        public const ushort SprmCFELayout = 51832;
        public const ushort SprmCFEmboss = 2136;
        public const ushort SprmCFFldVanish = 2050;
        public const ushort SprmCFImprint = 2132;
        public const ushort SprmCFItalic = 2102;
        public const ushort SprmCFItalicBi = 2141;
        public const ushort SprmCFitText = 51830;
        public const ushort SprmCFMathPr = 51226;
        public const ushort SprmCFNoProof = 2165;
        public const ushort SprmCFObj = 2134;
        public const ushort SprmCFOle2 = 2058;
        public const ushort SprmCFOutline = 2104;
        public const ushort SprmCFRMarkDel = 2048;
        public const ushort SprmCFRMarkIns = 2049;
        public const ushort SprmCFSdtVanish = 10896;
        public const ushort SprmCFShadow = 2105;
        public const ushort SprmCFSmallCaps = 2106;
        public const ushort SprmCFSpec = 2133;
        public const ushort SprmCFSpecVanish = 2072;
        public const ushort SprmCFStrike = 2103;
        public const ushort SprmCFtcBi = 19038;
        public const ushort SprmCFUsePgsuSettings = 2152;
        public const ushort SprmCFVanish = 2108;
        public const ushort SprmCFWebHidden = 2065;
        public const ushort SprmCHighlight = 10764;
        public const ushort SprmCHps = 19011;
        public const ushort SprmCHpsBi = 19041;
        public const ushort SprmCHpsKern = 18507;
        public const ushort SprmCHpsPos = 18501;
        public const ushort SprmCHresi = 18510;
        public const ushort SprmCIbstRMark = 18436;
        public const ushort SprmCIbstRMarkDel = 18531;
        public const ushort SprmCIco = 10818;
        public const ushort SprmCIcoBi = 19040;
        public const ushort SprmCIdctHint = 10351;
        public const ushort SprmCIdslRMark = 18439;
        public const ushort SprmCIdslRMarkDel = 18535;
        public const ushort SprmCIss = 10824;
        public const ushort SprmCIstd = 18992;
        public const ushort SprmCIstdPermute = 51761;
        public const ushort SprmCKcd = 10804;
        public const ushort SprmCKul = 10814;
        public const ushort SprmCLbcCRJ = 10361;
        public const ushort SprmCLidBi = 18527;
        public const ushort SprmCMajority = 51783;
        public const ushort SprmCNeedFontFixup = 10886;
        public const ushort SprmCPbiGrf = 18568;
        public const ushort SprmCPbiIBullet = 26759;
        public const ushort SprmCPicLocation = 27139;
        public const ushort SprmCPlain = 10803;
        public const ushort SprmCPropRMark = 51849;
        public const ushort SprmCPropRMark90 = 51799;
        public const ushort SprmCRgFtc0 = 19023;
        public const ushort SprmCRgFtc1 = 19024;
        public const ushort SprmCRgFtc2 = 19025;
        public const ushort SprmCRgLid0 = 18547;
        public const ushort SprmCRgLid0_80 = 18541;
        public const ushort SprmCRgLid1 = 18548;
        public const ushort SprmCRgLid1_80 = 18542;
        public const ushort SprmCRsidProp = 26645;
        public const ushort SprmCRsidRMDel = 26647;
        public const ushort SprmCRsidText = 26646;
        public const ushort SprmCSfxText = 10329;
        public const ushort SprmCShd = 51825;
        public const ushort SprmCShd80 = 18534;
        public const ushort SprmCSymbol = 27145;
        public const ushort SprmCWall = 10883;
        public const ushort SprmPBrcBar = 50771;
        public const ushort SprmPBrcBar80 = 26153;
        public const ushort SprmPBrcBetween = 50770;
        public const ushort SprmPBrcBetween80 = 25640;
        public const ushort SprmPBrcBottom = 50768;
        public const ushort SprmPBrcBottom80 = 25638;
        public const ushort SprmPBrcLeft = 50767;
        public const ushort SprmPBrcLeft80 = 25637;
        public const ushort SprmPBrcRight = 50769;
        public const ushort SprmPBrcRight80 = 25639;
        public const ushort SprmPBrcTop = 50766;
        public const ushort SprmPBrcTop80 = 25636;
        public const ushort SprmPChgTabs = 50709;
        public const ushort SprmPChgTabsPapx = 50701;
        public const ushort SprmPCnf = 50790;
        public const ushort SprmPDcs = 17452;
        public const ushort SprmPDtap = 26186;
        public const ushort SprmPDxaAbs = 33816;
        public const ushort SprmPDxaFromText = 33839;
        /// <summary>
        /// Not every 80 pair differs in size: SprmPDxaLeft (0x845E) and SprmPDxaLeft80 (33807, or
        /// 0x840F) share size code 4 and group 1, and only their low bits differ.
        /// </summary>
        public const ushort SprmPDxaLeft = 33886;
        public const ushort SprmPDxaLeft1 = 33888;
        public const ushort SprmPDxaLeft180 = 33809;
        public const ushort SprmPDxaLeft80 = 33807;
        public const ushort SprmPDxaRight = 33885;
        public const ushort SprmPDxaRight80 = 33806;
        public const ushort SprmPDxaWidth = 33818;
        public const ushort SprmPDxcLeft = 17494;
        public const ushort SprmPDxcLeft1 = 17495;
        public const ushort SprmPDxcRight = 17493;
        public const ushort SprmPDyaAbs = 33817;
        public const ushort SprmPDyaAfter = 42004;
        public const ushort SprmPDyaBefore = 42003;
        public const ushort SprmPDyaFromText = 33838;
        public const ushort SprmPDyaLine = 25618;
        public const ushort SprmPDylAfter = 17497;
        public const ushort SprmPDylBefore = 17496;
        public const ushort SprmPFAdjustRight = 9288;
        public const ushort SprmPFAutoSpaceDE = 9271;
        public const ushort SprmPFAutoSpaceDN = 9272;
        public const ushort SprmPFBiDi = 9281;
        public const ushort SprmPFContextualSpacing = 9325;
        public const ushort SprmPFDyaAfterAuto = 9308;
        public const ushort SprmPFDyaBeforeAuto = 9307;
        public const ushort SprmPFInnerTableCell = 9291;
        public const ushort SprmPFInnerTtp = 9292;
        public const ushort SprmPFInTable = 9238;
        public const ushort SprmPFKeep = 9221;
        public const ushort SprmPFKeepFollow = 9222;
        public const ushort SprmPFKinsoku = 9267;
        public const ushort SprmPFLocked = 9264;
        public const ushort SprmPFMirrorIndents = 9328;
        public const ushort SprmPFNoAllowOverlap = 9314;
        public const ushort SprmPFNoAutoHyph = 9258;
        public const ushort SprmPFNoLineNumb = 9228;
        public const ushort SprmPFNumRMIns = 9283;
        public const ushort SprmPFOpenTch = 9306;
        public const ushort SprmPFOverflowPunct = 9269;
        public const ushort SprmPFPageBreakBefore = 9223;
        public const ushort SprmPFrameTextFlow = 17466;
        public const ushort SprmPFTopLinePunct = 9270;
        public const ushort SprmPFTtp = 9239;
        public const ushort SprmPFUsePgsuSettings = 9287;
        public const ushort SprmPFWidowControl = 9265;
        public const ushort SprmPFWordWrap = 9268;
        public const ushort SprmPHugePapx = 26182;
        public const ushort SprmPIlfo = 17931;
        public const ushort SprmPIlvl = 9738;
        public const ushort SprmPIncLvl = 9730;
        public const ushort SprmPIpgp = 25701;
        public const ushort SprmPIstd = 17920;
        public const ushort SprmPIstdListPermute = 50793;
        public const ushort SprmPIstdPermute = 50689;
        public const ushort SprmPItap = 26185;
        public const ushort SprmPJc = 9313;
        public const ushort SprmPJc80 = 9219;
        public const ushort SprmPNest = 18015;
        public const ushort SprmPNest80 = 17936;
        public const ushort SprmPNumRM = 50757;
        public const ushort SprmPOutLvl = 9792;
        public const ushort SprmPPc = 9755;
        public const ushort SprmPPropRMark = 50799;
        public const ushort SprmPRsid = 25703;
        public const ushort SprmPShd = 50765;
        public const ushort SprmPShd80 = 17453;
        public const ushort SprmPTableProps = 25707;
        public const ushort SprmPTIstdInfo = 50796;
        public const ushort SprmPTtwo = 9329;
        public const ushort SprmPWAlignFont = 17465;
        public const ushort SprmPWall = 9828;
        public const ushort SprmPWHeightAbs = 17451;
        public const ushort SprmPWr = 9251;
        public const ushort SprmTBrcBottomCv = 54812;
        public const ushort SprmTBrcLeftCv = 54811;
        public const ushort SprmTBrcRightCv = 54813;
        public const ushort SprmTBrcTopCv = 54810;
        public const ushort SprmTCellBrcBottomStyle = 54912;
        public const ushort SprmTCellBrcInsideHStyle = 54915;
        public const ushort SprmTCellBrcInsideVStyle = 54916;
        public const ushort SprmTCellBrcLeftStyle = 54913;
        public const ushort SprmTCellBrcRightStyle = 54914;
        public const ushort SprmTCellBrcTL2BRStyle = 54917;
        public const ushort SprmTCellBrcTopStyle = 54399;
        public const ushort SprmTCellBrcTR2BLStyle = 54918;
        public const ushort SprmTCellBrcType = 54882;
        public const ushort SprmTCellFHideMark = 54850;
        public const ushort SprmTCellNoWrapStyle = 13437;
        public const ushort SprmTCellPadding = 54834;
        public const ushort SprmTCellPaddingDefault = 54836;
        public const ushort SprmTCellPaddingStyle = 54846;
        public const ushort SprmTCellShdStyle = 54919;
        public const ushort SprmTCellSpacingDefault = 54835;
        public const ushort SprmTCellVertAlignStyle = 13436;
        public const ushort SprmTCellWidth = 54837;
        public const ushort SprmTCHorzBands = 13448;
        public const ushort SprmTCnf = 54890;
        public const ushort SprmTCVertBands = 13449;
        public const ushort SprmTDefTable = 54792;
        public const ushort SprmTDefTableShd = 54802;
        public const ushort SprmTDefTableShd2nd = 54806;
        public const ushort SprmTDefTableShd3rd = 54796;
        public const ushort SprmTDefTableShd80 = 54793;
        public const ushort SprmTDefTableShdRaw = 54896;
        public const ushort SprmTDefTableShdRaw2nd = 54897;
        public const ushort SprmTDefTableShdRaw3rd = 54898;
        public const ushort SprmTDelete = 22050;
        public const ushort SprmTDxaAbs = 37902;
        public const ushort SprmTDxaCol = 30243;
        public const ushort SprmTDxaFromText = 37904;
        public const ushort SprmTDxaFromTextRight = 37918;
        public const ushort SprmTDxaGapHalf = 38402;
        public const ushort SprmTDxaLeft = 38401;
        public const ushort SprmTDyaAbs = 37903;
        public const ushort SprmTDyaFromText = 37905;
        public const ushort SprmTDyaFromTextBottom = 37919;
        public const ushort SprmTDyaRowHeight = 37895;
        public const ushort SprmTFAutofit = 13845;
        public const ushort SprmTFBiDi = 22027;
        public const ushort SprmTFBiDi90 = 22116;
        public const ushort SprmTFCantSplit = 13414;
        public const ushort SprmTFCantSplit90 = 13315;
        public const ushort SprmTFCellNoWrap = 54841;
        public const ushort SprmTFitText = 63030;
        public const ushort SprmTFKeepFollow = 13849;
        public const ushort SprmTFNoAllowOverlap = 13413;
        public const ushort SprmTInsert = 30241;
        public const ushort SprmTIpgp = 29801;
        public const ushort SprmTIstd = 22074;
        public const ushort SprmTJc = 21642;
        public const ushort SprmTJc90 = 21504;
        public const ushort SprmTMerge = 22052;
        public const ushort SprmTPc = 13837;
        public const ushort SprmTPropRMark = 54887;
        public const ushort SprmTRsid = 29817;
        public const ushort SprmTSetBrc = 54831;
        public const ushort SprmTSetBrc80 = 54816;
        public const ushort SprmTSetShd = 54829;
        public const ushort SprmTSetShdOdd = 54830;
        public const ushort SprmTSetShdTable = 54880;
        public const ushort SprmTSplit = 22053;
        public const ushort SprmTTableBorders = 54803;
        public const ushort SprmTTableBorders80 = 54789;
        public const ushort SprmTTableHeader = 13316;
        public const ushort SprmTTableWidth = 62996;
        public const ushort SprmTTextFlow = 30249;
        public const ushort SprmTTlp = 29706;
        public const ushort SprmTVertAlign = 54828;
        public const ushort SprmTVertMerge = 54827;
        public const ushort SprmTWall = 13928;
        public const ushort SprmTWidthAfter = 63000;
        public const ushort SprmTWidthBefore = 62999;
        public const ushort SprmTWidthIndent = 63073;
        public const ushort SprmSBkc = 12297;
        public const ushort SprmSBOrientation = 12317;
        public const ushort SprmSBrcBottom = 53814;
        public const ushort SprmSBrcBottom80 = 28717;
        public const ushort SprmSBrcLeft = 53813;
        public const ushort SprmSBrcLeft80 = 28716;
        public const ushort SprmSBrcRight = 53815;
        public const ushort SprmSBrcRight80 = 28718;
        public const ushort SprmSBrcTop = 53812;
        public const ushort SprmSBrcTop80 = 28715;
        public const ushort SprmSCcolumns = 20491;
        public const ushort SprmSClm = 20530;
        public const ushort SprmScnsPgn = 12288;
        public const ushort SprmSDmBinFirst = 20487;
        public const ushort SprmSDmBinOther = 20488;
        public const ushort SprmSDmPaperReq = 20518;
        public const ushort SprmSDxaColSpacing = 61956;
        public const ushort SprmSDxaColumns = 36876;
        public const ushort SprmSDxaColWidth = 61955;
        public const ushort SprmSDxaLeft = 45089;
        public const ushort SprmSDxaLnn = 36886;
        public const ushort SprmSDxaRight = 45090;
        public const ushort SprmSDxtCharSpace = 28720;
        public const ushort SprmSDyaBottom = 36900;
        public const ushort SprmSDyaHeaderBottom = 45080;
        public const ushort SprmSDyaHeaderTop = 45079;
        public const ushort SprmSDyaLinePitch = 36913;
        public const ushort SprmSDyaTop = 36899;
        public const ushort SprmSDzaGutter = 45093;
        public const ushort SprmSFBiDi = 12840;
        public const ushort SprmSFEndnote = 12306;
        public const ushort SprmSFEvenlySpaced = 12293;
        public const ushort SprmSFpc = 12347;
        public const ushort SprmSFPgnRestart = 12305;
        public const ushort SprmSFProtected = 12294;
        public const ushort SprmSFRTLGutter = 12842;
        public const ushort SprmSFTitlePage = 12298;
        public const ushort SprmSiHeadingPgn = 12289;
        public const ushort SprmSLBetween = 12313;
        public const ushort SprmSLnc = 12307;
        public const ushort SprmSLnnMin = 20507;
        public const ushort SprmSNEdn = 20545;
        public const ushort SprmSNfcEdnRef = 20546;
        public const ushort SprmSNfcFtnRef = 20544;
        public const ushort SprmSNfcPgn = 12302;
        public const ushort SprmSNFtn = 20543;
        public const ushort SprmSNLnnMod = 20501;
        public const ushort SprmSPgbProp = 21039;
        public const ushort SprmSPgnStart = 28740;
        public const ushort SprmSPgnStart97 = 20508;
        public const ushort SprmSPropRMark = 53827;
        public const ushort SprmSRncEdn = 12350;
        public const ushort SprmSRncFtn = 12348;
        public const ushort SprmSRsid = 28730;
        public const ushort SprmSTextFlow = 20531;
        public const ushort SprmSVjc = 12314;
        public const ushort SprmSWall = 12857;
        public const ushort SprmSXaPage = 45087;
        public const ushort SprmSYaPage = 45088;
        public const ushort SprmPicBrcBottom = 52746;
        public const ushort SprmPicBrcBottom80 = 27652;
        public const ushort SprmPicBrcLeft = 52745;
        public const ushort SprmPicBrcLeft80 = 27651;
        public const ushort SprmPicBrcRight = 52747;
        public const ushort SprmPicBrcRight80 = 27653;
        public const ushort SprmPicBrcTop = 52744;
        public const ushort SprmPicBrcTop80 = 27650;
    }

    /// <summary>
    /// Passes both the current and the previous Unicode flag for a marker, so a listener can tell
    /// whether the marker's encoding changed.
    /// </summary>
    interface StringTableEventListener
    {
        void stringTableUpdate(MarkerBase aMarker, bool aUnicode, bool aWasUnicode);
    }

    /// <summary>
    /// Table-wide defaults: flags for header repeat, split and auto width, justification, left
    /// indent and spacing, plus default shading, borders and padding per location. DefaultShading
    /// and the borders are get-only and are read through the returned objects.
    /// </summary>
    interface TableFormattingModel
    {
        bool RepeatAsHeader { get; set; }
        ParagraphFormatting.Justification Justification { get; set; }
        bool CantSplit { get; set; }
        bool AutoWidth { get; set; }
        int LeftIndent { get; set; }
        int DefaultSpacing { get; set; }
        ShadingDescriptor DefaultShading { get; }
        TableFormattingModelImpl SafeProps { get; }
        TableFormatting FormattingInterface { get; }
        BorderCode getDefaultBorder(Border.Location location);
        int getDefaultPadding(TableCell.Location location);
        /// <summary>
        /// Takes the location first and the value second, the reverse of
        /// ParagraphFormattingModel.setIndent.
        /// </summary>
        void setDefaultPadding(TableCell.Location location, int value_Renamed);
    }

    /// <summary>
    /// Hooks for a record: getRecSize gives its size, and onBeforeWrite and onFix receive the
    /// record's absolute offset as a long. write takes a signed-byte buffer with a start offset and
    /// a size, plus an input stream, and returns an int; because the buffer is sbyte[], byte values
    /// 128 to 255 appear in it as -128 to -1.
    /// </summary>
    interface WordRecordInterface
    {
        int getRecSize();
        void onBeforeWrite(long aRecordAbsoluteOffset);
        void onFix(long aRecordAbsoluteOffset);
        int write(sbyte[] aBuffer, int off, int aSize, System.IO.Stream aInput);
    }
}
