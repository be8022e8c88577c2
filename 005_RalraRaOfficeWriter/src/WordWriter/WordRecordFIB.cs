/*
 * Parses and edits the Word file information block held in a WordRecord buffer. read pulls a fixed
 * 32-byte header, then three arrays, each preceded by a 16-bit count: shorts, 4-byte longs, and
 * 8-byte FC/LCB pairs. It remembers where each array starts and how many entries it holds. The
 * properties map named slots onto those arrays through getLong/getFC/getLCB and
 * setLong/setFC/setLCB, which give zero or do nothing for slots beyond the counts read. The option
 * flags are cached in m_Options and the whole 16-bit word is rewritten on each change. read must
 * run before any slot accessor, since counts and offsets stay zero until it does.
 */
using System.IO;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	/// <summary>
	/// The FIB contains pointers to the various pieces of the file.  After the FIB is read, we know where to look to
	/// find the sections we need to process (or update in modify-in-place processing).
	/// </summary>
	internal sealed class WordRecordFIB : WordRecord
	{
		/// <summary>
		/// Bytes read as the fixed header; it ends right after fcMac (offset 28 plus 4 bytes gives
		/// 32), and the csw count at offset 32 is read in a separate call.
		/// </summary>
		private const int HEADER_SIZE = 32;
		/// <summary>
		/// Bytes read after the FC/LCB pairs when read finds more than 101 pairs
		/// (FCLCB_fcPlcfcookie); internal so other code can use the same size.
		/// </summary>
		internal const int PAGINATION_CACHE_SIZE = 48;

		#region Long value index constants

		/// <summary>
		/// Indexes into the array of 4-byte longs, not byte offsets: the byte position is
		/// m_OffsetLongs + index * 4, so LONG_ccpText 3 lands 12 bytes into the array.
		/// </summary>
		private const int LONG_cbMac = 0;
		private const int LONG_lProductCreated = 1;
		private const int LONG_lProductRevised = 2;

		private const int LONG_ccpText = 3;
		private const int LONG_ccpFtn = 4;
		private const int LONG_ccpHdd = 5;
		private const int LONG_ccpMcr = 6;
		private const int LONG_ccpAtn = 7;
		private const int LONG_ccpEdn = 8;
		private const int LONG_ccpTxbx = 9;
		private const int LONG_ccpHeaderTxbx = 10;

		private const int LONG_pnFbpChpFirst = 11;
		private const int LONG_pnChpFirst = 12;
		private const int LONG_cpnBteChp = 13;
		private const int LONG_pnFbpPapFirst = 14;
		private const int LONG_pnPapFirst = 15;
		private const int LONG_cpnBtePap = 16;
		private const int LONG_pnFbpLvcFirst = 17;
		private const int LONG_pnLvcFirst = 18;
		private const int LONG_cpnBteLvc = 19;

		private const int LONG_fcIslandFirst = 20;
		private const int LONG_fcIslandLim = 21;
		#endregion

		#region Offsets

		/// <summary>
		/// Byte offsets from the start of the record buffer; nFib, Options and nFibBack are read as
		/// unsigned 16-bit values and fcMin/fcMac as unsigned 32-bit values.
		/// </summary>
		private const int OFFSET_wIdent = 0;
		private const int OFFSET_nFib = 2;
		private const int OFFSET_nProduct = 4;
		private const int OFFSET_lid = 6;
		private const int OFFSET_pnNext = 8;
		private const int OFFSET_Options = 10;
		private const int OFFSET_nFibBack = 12;
		private const int OFFSET_lKey = 14;
		private const int OFFSET_envr = 18;
		private const int OFFSET_fMac = 19;
		private const int OFFSET_chs = 20;
		private const int OFFSET_chsTables = 22;

		private const int OFFSET_fcMin = 24;
		private const int OFFSET_fcMac = 28;

		/// <summary>
		/// Lies just past HEADER_SIZE, so read fetches these two bytes in their own call before it
		/// can know how many shorts follow.
		/// </summary>
		private const int OFFSET_csw = 32;

		#endregion

		#region FCLCB positon constants

		/// <summary>
		/// Pair indexes into the FC/LCB array: getFC reads at m_OffsetFCLCBs + 8 * index and getLCB
		/// 4 bytes later, so FCLCB_fcClx 33 means bytes 264 and 268 of the array.
		/// </summary>
		private const int FCLCB_fcStshfOrig = 0;
		private const int FCLCB_fcStshf = 1;
		private const int FCLCB_fcPlcffndRef = 2;
		private const int FCLCB_fcPlcffndTxt = 3;
		private const int FCLCB_fcPlcfandRef = 4;
		private const int FCLCB_fcPlcfandTxt = 5;
		private const int FCLCB_fcPlcfsed = 6;
		private const int FCLCB_fcPlcpad = 7;
		private const int FCLCB_fcPlcfphe = 8;
		private const int FCLCB_fcSttbfglsy = 9;
		private const int FCLCB_fcPlcfglsy = 10;
		private const int FCLCB_fcPlcfhdd = 11;
		private const int FCLCB_fcPlcfbteChpx = 12;
		private const int FCLCB_fcPlcfbtePapx = 13;
		private const int FCLCB_fcPlcfsea = 14;
		private const int FCLCB_fcSttbfffn = 15;
		private const int FCLCB_fcPlcffldMom = 16;
		private const int FCLCB_fcPlcffldHeader = 17;
		private const int FCLCB_fcPlcffldFtn = 18;
		private const int FCLCB_fcPlcffldAtn = 19;
		private const int FCLCB_fcPlcffldMcr = 20;
		private const int FCLCB_fcSttbfbkmk = 21;
		private const int FCLCB_fcPlcfbkf = 22;
		private const int FCLCB_fcPlcfbkl = 23;
		private const int FCLCB_fcCmds = 24;
		private const int FCLCB_fcPlcmcr = 25;
		private const int FCLCB_fcSttbfmcr = 26;
		private const int FCLCB_fcPrDrvr = 27;
		private const int FCLCB_fcPrEnvPort = 28;
		private const int FCLCB_fcPrEnvLand = 29;
		private const int FCLCB_fcWss = 30;
		private const int FCLCB_fcDop = 31;
		private const int FCLCB_fcSttbfAssoc = 32;
		private const int FCLCB_fcClx = 33;
		private const int FCLCB_fcPlcfpgdFtn = 34;
		private const int FCLCB_fcAutosaveSource = 35;
		private const int FCLCB_fcGrpXstAtnOwners = 36;
		private const int FCLCB_fcSttbfAtnbkmk = 37;
		private const int FCLCB_fcPlcdoaMom = 38;
		private const int FCLCB_fcPlcdoaHeader = 39;
		private const int FCLCB_fcPlcspaMom = 40;
		private const int FCLCB_fcPlcspaHeader = 41;
		private const int FCLCB_fcPlcfAtnbkf = 42;
		private const int FCLCB_fcPlcfAtnbkl = 43;
		private const int FCLCB_fcPms = 44;
		private const int FCLCB_fcFormFldSttbs = 45;
		private const int FCLCB_fcPlcfendRef = 46;
		private const int FCLCB_fcPlcfendTxt = 47;
		private const int FCLCB_fcPlcffldEdn = 48;
		private const int FCLCB_fcPlcfpgdEdn = 49;
		private const int FCLCB_fcDggInfo = 50;
		private const int FCLCB_fcSttbfRMark = 51;
		private const int FCLCB_fcSttbCaption = 52;
		private const int FCLCB_fcSttbAutoCaption = 53;
		private const int FCLCB_fcPlcfwkb = 54;
		private const int FCLCB_fcPlcfspl = 55;
		private const int FCLCB_fcPlcftxbxTxt = 56;
		private const int FCLCB_fcPlcffldTxbx = 57;
		private const int FCLCB_fcPlcfhdrtxbxTxt = 58;
		private const int FCLCB_fcPlcffldHeaderTxbx = 59;
		private const int FCLCB_fcStwUser = 60;
		private const int FCLCB_fcSttbttmbd = 61;
		private const int FCLCB_fcUnused = 62;
		private const int FCLCB_fcPgdMother = 63;
		private const int FCLCB_fcBkdMother = 64;
		private const int FCLCB_fcPgdFtn = 65;
		private const int FCLCB_fcBkdFtn = 66;
		private const int FCLCB_fcPgdEdn = 67;
		private const int FCLCB_fcBkdEdn = 68;
		private const int FCLCB_fcSttbfIntlFld = 69;
		private const int FCLCB_fcRouteSlip = 70;
		private const int FCLCB_fcSttbSavedBy = 71;
		private const int FCLCB_fcSttbFnm = 72;
		private const int FCLCB_fcPlcfLst = 73;
		private const int FCLCB_fcPlfLfo = 74;
		private const int FCLCB_fcPlcftxbxBkd = 75;
		private const int FCLCB_fcPlcftxbxHeaderBkd = 76;
		private const int FCLCB_fcDocUndo = 77;
		private const int FCLCB_fcRgbuse = 78;
		private const int FCLCB_fcUsp = 79;
		private const int FCLCB_fcUskf = 80;
		private const int FCLCB_fcPlcupcRgbuse = 81;
		private const int FCLCB_fcPlcupcUsp = 82;
		private const int FCLCB_fcSttbGlsyStyle = 83;
		private const int FCLCB_fcPlgosl = 84;
		private const int FCLCB_fcPlcocx = 85;
		private const int FCLCB_fcPlcfbteLvc = 86;
		private const int FCLCB_dwDateTime = 87;
		private const int FCLCB_fcPlcflvc = 88;
		private const int FCLCB_fcPlcasumy = 89;
		private const int FCLCB_fcPlcfgram = 90;
		private const int FCLCB_fcSttbListNames = 91;
		private const int FCLCB_fcSttbfUssr = 92;
		private const int FCLCB_fcPlcfTch = 93;
		private const int FCLCB_fcRmdfThreading = 94;
		private const int FCLCB_fcMid = 95;
		private const int FCLCB_fcSttbRgtplc = 96;
		private const int FCLCB_fcMsoEnvelope = 97;
		private const int FCLCB_fcPlcflad = 98;
		private const int FCLCB_fcRgdofr = 99;
		private const int FCLCB_fcPlcosl = 100;
		private const int FCLCB_fcPlcfcookie = 101;
		private const int FCLCB_fcPlcfBklFactoid = 102;
		private const int FCLCB_fcPlcfFactoidData = 103;
		private const int FCLCB_fcPlcfDocUndo = 104;
		private const int FCLCB_fcSttbBkmkFcc = 105;
		private const int FCLCB_fcPlcfBkmFcc = 106;
		private const int FCLCB_fcPlcfBklFcc = 107;
		private const int FCLCB_fcSttbfbkmkBPRepairs = 108;
		private const int FCLCB_fcPlcfbkfBPRepairs = 109;
		private const int FCLCB_fcPlcfbklBPRepairs = 110;
		private const int FCLCB_fcPmsNew = 111;
		private const int FCLCB_fcDSO = 112;
		private const int FCLCB_fcPlcfpmiOldXP = 113;
		private const int FCLCB_fcPlcfpmiNewXP = 114;
		private const int FCLCB_fcPlcfpmiMixedXP = 115;
		private const int FCLCB_fcEncryptedProps = 116;
		private const int FCLCB_fcPlcffactoid = 117;
		private const int FCLCB_fcPlcflvcOldXP = 118;
		private const int FCLCB_fcPlcflvcNewXP = 119;
		private const int FCLCB_fcPlcflvcMixedXP = 120;
		private const int FCLCB_fcHplxsdr = 121;
		private const int FCLCB_fcSttbBkmkSdt = 122;
		private const int FCLCB_fcPlcfBkfSdt = 123;
		private const int FCLCB_fcPlcfBklSdt = 124;
		private const int FCLCB_fcCustomXForm = 125;
		/// <summary>
		/// Indexes 126, 127 and 129 have no constant. From here on several names share an index,
		/// such as FCLCB_fcPlcflvcNew and FCLCB_Unknown2003_01 both at 137, so properties built on
		/// either constant read and write the same pair.
		/// </summary>
		private const int FCLCB_fcPlcfBlkProt = 128;
		private const int FCLCB_fcPlcfpc = 130;
		private const int FCLCB_fcPlcfpmiOld = 131;
		private const int FCLCB_fcPlcfpmiOldInline = 132;
		private const int FCLCB_fcPlcfpmiNew = 133;
		private const int FCLCB_fcPlcfpmiNewInline = 134;
		private const int FCLCB_fcPlcflvcOld = 135;
		private const int FCLCB_fcPlcflvcOldInline = 136;
		private const int FCLCB_fcPlcflvcNew = 137;
		private const int FCLCB_fcPlcflvcNewInline = 138;
		private const int FCLCB_Unknown2003_01 = 137;
		private const int FCLCB_Unknown2003_02 = 138;
		private const int FCLCB_Unknown2003_03 = 139;
		private const int FCLCB_Unknown2003_04 = 140;
		private const int FCLCB_Unknown2003_05 = 141;
		/// <summary>
		/// Shares 141 with FCLCB_Unknown2003_05, just as fcPlcfBkfProt and fcPlcfBkmkProt share 142
		/// and 143 with Unknown2003_06 and Unknown2003_07.
		/// </summary>
		private const int FCLCB_fcSttbfbkmkprot = 141;
		private const int FCLCB_fcPlcfBkfProt = 142;
		private const int FCLCB_Unknown2003_06 = 142;
		private const int FCLCB_fcPlcfBkmkProt = 143;
		private const int FCLCB_Unknown2003_07 = 143;
		private const int FCLCB_fcSttbProtUser = 144;
		private const int FCLCB_Unknown2003_12 = 148;
		private const int FCLCB_Unknown2003_13 = 149;
		private const int FCLCB_Unknown2003_18 = 154;
		private const int FCLCB_Unknown2003_19 = 155;
		private const int FCLCB_Unknown2003_20 = 156;
		private const int FCLCB_Unknown2003_27 = 163;
		/// <summary>
		/// Highest index tested: read sets mIs2003OrAbove when the pair count is at least 164.
		/// </summary>
		private const int FCLCB_Unknown2003_28 = 164;
		#endregion

		#region FIBMASKS

		/// <summary>
		/// Bit masks for the 16-bit option word at OFFSET_Options, applied to m_Options through
		/// BitFieldInt16; MASK_cQuickSaves spans four bits, each of the others one bit.
		/// </summary>
		private const int MASK_fDot = 0x01;
		private const int MASK_fGlsy = 0x02;
		private const int MASK_fComplex = 0x04;
		private const int MASK_fHasPic = 0x08;

		private const int MASK_cQuickSaves = 0xf0;

		private const int MASK_fWhichTblStm = 0x200;// set to 1 if file uses 1Table rather than 0Table

		private const int MASK_fReadOnlyRecommended = 0x400;

		private const int MASK_fWriteReservation = 0x800;

		private const int MASK_fExtChar = 0x1000;

		private const int MASK_fLoadOverride = 0x2000;

		private const int MASK_fFarEast = 0x04000;

		private const int MASK_fEncrypted = 0x100;

		private const int MASK_fCrypto = 0x08000;
		#endregion

		/// <summary>
		/// Entry counts taken from the 16-bit prefixes in read; they stay 0 until then, which makes
		/// every getLong/getFC/getLCB return 0 and every setLong/setFC/setLCB write nothing.
		/// </summary>
		private int m_NumLongs;
		private int m_NumShorts;
		private int m_NumFCLCBs;
		private int m_OffsetLongs; //array of Longs size= m_NumLongs
		private int m_OffsetShorts; //array of Shorts size=NumShorts
		private int m_OffsetFCLCBs; //array of Longs size=m_NumFCLCBs*2 each pair being offset in file, number of bytes
		/// <summary>
		/// Start of the 48-byte block after the pairs; assigned only when more than 101 pairs were
		/// read, otherwise it stays 0.
		/// </summary>
		private int m_OffsetPaginationCache;


		/// <summary>
		/// Copies of header fields taken in read; m_Options is also the working copy that every
		/// option setter updates before writing it back at OFFSET_Options.
		/// </summary>
		private int m_nFibBack;
		private int m_nFib;
		private int m_Options;

		/// <summary>
		/// Creates a new FIB
		/// This does not set any FC or LCB attributes
		/// </summary>
		internal WordRecordFIB()
			: base(HEADER_SIZE)
		{
		}

		/// <summary>
		/// Number of shorts in the FIB
		/// </summary>
		internal int NumShorts
		{
			// Count of 2-byte entries taken from the csw field; 0 before read.
			get
			{
				return m_NumShorts;
			}
		}

		/// <summary>
		/// Returns the FIB version of this record
		/// This does not have any control based around
		///	OfficeWriter specific versioning, just the version the FIB was built for
		/// </summary>
		internal int FIBVersion
		{
			// nFib as read from offset 2; no setter in this class changes it or its bytes in the
			// buffer.
			get
			{
				return m_nFib;
			}
		}

		/// <summary>
		/// Set to true by read only when the pair count is exactly 136 (FCLCB_fcPlcflvcOldInline);
		/// a file with 137 or more pairs leaves it false, and read never resets it.
		/// </summary>
		private bool mIsXP;
		public bool IsXP
		{
			get { return mIsXP; }
		}

		/// <summary>
		/// Set by read when the pair count is 164 or more and, like mIsXP, never cleared; for
		/// counts from 137 to 163 both flags stay false.
		/// </summary>
		private bool mIs2003OrAbove;
		public bool Is2003OrAbove
		{
			get { return mIs2003OrAbove; }
		}

		#region OptionFlags

		/// <summary>
		/// Returns a string that holds the name of the proper Word Table Stream:
		///  '0Table' or '1Table'
		/// </summary>
		internal string TableStreamName
		{
			get
			{
				// getValue isolates the fWhichTblStm bit (0x200) of the cached option word; any
				// result other than 0 selects "1Table".
				int whichTableStream = BitFieldInt16.getValue(m_Options, MASK_fWhichTblStm);
				return (whichTableStream == 0 ? "0Table" : "1Table");
			}
		}

		/// <summary>
		/// 0 - Sets the fWhichTblStm flag to zero causing the file to read/write as 0Table
		/// 1 - Sets the fWhichTblStm flag to one causing the file to read/write as 1Table
		/// </summary>
		internal int WhichTableStream
		{
			// Writes the same bit that TableStreamName reads, so setting 1 and reading back gives
			// "1Table"; the full cached word then goes back to the buffer at offset 10.
			set
			{
				//Sets the flag
				m_Options = BitFieldInt16.putValue(m_Options, MASK_fWhichTblStm, value);
				putUnsignedInt16(OFFSET_Options, m_Options);
			}
		}

		/// <summary>
		/// Complex - the file is stored in Complex mode  ('0' = Simple)
		/// </summary>
		internal bool IsComplex
		{
			get
			{
				// Mask off for fComplex - Complex - the file is stored in Complex mode  ('0' = Simple)
				int isComplex = BitFieldInt16.getValue(m_Options, MASK_fComplex);

				// True only when getValue yields exactly 1 for the 0x04 bit.
				return (isComplex == 1);
			}

			set
			{
				// The bit is updated in m_Options and the whole word is written into the record
				// buffer, so later option setters keep this change.
				m_Options = BitFieldInt16.putValue(m_Options, MASK_fComplex, (value ? 1 : 0));
				putUnsignedInt16(OFFSET_Options, m_Options);
			}
		}

		/// <summary>
		/// Sets the 0x400 flag, which determines
		/// if the file should be recommended to be opened read only
		/// </summary>
		internal bool ReadOnly
		{
			set
			{
				// Updates m_Options so that bits set by other option setters are kept.
				m_Options = BitFieldInt16.putValue(m_Options, MASK_fReadOnlyRecommended, (value ? 1 : 0));
				putUnsignedInt16(OFFSET_Options, m_Options);
			}
		}

		/// <summary>
		/// Sets or clears the 0x800 bit of the option word; there is no getter, and the change
		/// reaches the buffer at once through putUnsignedInt16.
		/// </summary>
		internal bool WriteReservation
		{
			set
			{
				// Updates m_Options so that bits set by other option setters are kept.
				m_Options = BitFieldInt16.putValue(m_Options, MASK_fWriteReservation, (value ? 1 : 0));
				putUnsignedInt16(OFFSET_Options, m_Options);
			}
		}
		#endregion

		internal long FcMin
		{
			// Read straight from header offset 24, so it is valid once the first 32 bytes are in,
			// unlike the slot properties that need the array offsets.
			get { return getUnsignedInt32(OFFSET_fcMin); }
		}

		/// <summary>
		/// Header offset 28; unlike the FC/LCB setters this one writes without a count check,
		/// because the header is always present once read has run.
		/// </summary>
		internal long FcMac
		{
			get
			{
				return getUnsignedInt32(OFFSET_fcMac);
			}
			set
			{
				putUnsignedInt32(OFFSET_fcMac, value);
			}
		}

		/// <summary>
		/// Pair 33, the same slot as FcClx and LcbClx below. Writes before read, or on a file with
		/// 33 or fewer pairs, are dropped by setFC/setLCB.
		/// </summary>
		internal long ClxOffset
		{
			get { return getFC(FCLCB_fcClx); }
			set { setFC(FCLCB_fcClx, value); }
		}

		internal long ClxSize
		{
			get { return getLCB(FCLCB_fcClx); }
			set { setLCB(FCLCB_fcClx, value); }
		}
		/// <summary>
		/// Pairs 12 and 13 (character and paragraph tables) can be read and written together with
		/// their sizes; the pair at 86 below has getters only.
		/// </summary>
		internal long CharBinTableOffset
		{
			get { return getFC(FCLCB_fcPlcfbteChpx); }
			set { setFC(FCLCB_fcPlcfbteChpx, value); }
		}

		internal long CharBinTableSize
		{
			get { return getLCB(FCLCB_fcPlcfbteChpx); }
			set { setLCB(FCLCB_fcPlcfbteChpx, value); }
		}
		internal long ParBinTableOffset
		{
			get { return getFC(FCLCB_fcPlcfbtePapx); }
			set { setFC(FCLCB_fcPlcfbtePapx, value); }
		}

		internal long ParBinTableSize
		{
			get { return getLCB(FCLCB_fcPlcfbtePapx); }
			set { setLCB(FCLCB_fcPlcfbtePapx, value); }
		}
		/// <summary>
		/// Pair 86; returns 0 for files with 86 or fewer pairs, since getFC/getLCB fall back to
		/// zero.
		/// </summary>
		internal long LVCBinTableOffset
		{
			get { return getFC(FCLCB_fcPlcfbteLvc); }
		}
		internal long LVCBinTableSize
		{
			get { return getLCB(FCLCB_fcPlcfbteLvc); }
		}
		/// <summary>
		/// The getter computes m_OffsetLongs + 3 * 4 = +12 itself instead of calling getLong, while
		/// the setter goes through setLong, which writes only when more than 3 longs were read.
		/// </summary>
		internal long CcpText
		{
			get
			{
				return getUnsignedInt32(m_OffsetLongs + (LONG_ccpText * 4));
			}
			set
			{
				setLong(LONG_ccpText, value);
			}
		}
		internal long CcpFtn
		{
			get
			{
				return getUnsignedInt32(m_OffsetLongs + (LONG_ccpFtn * 4));
			}
			set
			{
				setLong(LONG_ccpFtn, value);
			}
		}
		/// <summary>
		/// Long index 5 with no setter here; CcpHeader further down writes the same index through
		/// setLong.
		/// </summary>
		internal long CcpHdd
		{
			get
			{
				return getUnsignedInt32(m_OffsetLongs + (LONG_ccpHdd * 4));
			}
		}
		internal long CcpAtn
		{
			get
			{
				return getUnsignedInt32(m_OffsetLongs + (LONG_ccpAtn * 4));
			}
			set
			{
				setLong(LONG_ccpAtn, value);
			}
		}
		internal long CcpEdn
		{
			get
			{
				return getUnsignedInt32(m_OffsetLongs + (LONG_ccpEdn * 4));
			}
			set
			{
				setLong(LONG_ccpEdn, value);
			}
		}
		internal long CcpTxbx
		{
			get
			{
				return getUnsignedInt32(m_OffsetLongs + (LONG_ccpTxbx * 4));
			}
			set
			{
				setLong(LONG_ccpTxbx, value);
			}
		}
		internal long CcpHeaderTxbx
		{
			get
			{
				return getUnsignedInt32(m_OffsetLongs + (LONG_ccpHeaderTxbx * 4));
			}
			set
			{
				setLong(LONG_ccpHeaderTxbx, value);
			}
		}

		/// <summary>
		/// Field-table pairs 16, 17, 18, 19, 48, 57 and 59 each get a read/write FC and LCB
		/// property, all routed through getFC/getLCB/setFC/setLCB and their count checks.
		/// </summary>
		internal long FcPlcffldMom
		{
			get { return getFC(FCLCB_fcPlcffldMom); }
			set { setFC(FCLCB_fcPlcffldMom, value); }
		}
		internal long LcbPlcffldMom
		{
			get { return getLCB(FCLCB_fcPlcffldMom); }
			set { setLCB(FCLCB_fcPlcffldMom, value); }
		}

		internal long FcPlcffldFtn
		{
			get { return getFC(FCLCB_fcPlcffldFtn); }
			set { setFC(FCLCB_fcPlcffldFtn, value); }
		}
		internal long LcbPlcffldFtn
		{
			get { return getLCB(FCLCB_fcPlcffldFtn); }
			set { setLCB(FCLCB_fcPlcffldFtn, value); }
		}

		internal long FcPlcffldHeader
		{
			get { return getFC(FCLCB_fcPlcffldHeader); }
			set { setFC(FCLCB_fcPlcffldHeader, value); }
		}
		internal long LcbPlcffldHeader
		{
			get { return getLCB(FCLCB_fcPlcffldHeader); }
			set { setLCB(FCLCB_fcPlcffldHeader, value); }
		}

		internal long FcPlcffldAtn
		{
			get { return getFC(FCLCB_fcPlcffldAtn); }
			set { setFC(FCLCB_fcPlcffldAtn, value); }
		}
		internal long LcbPlcffldAtn
		{
			get { return getLCB(FCLCB_fcPlcffldAtn); }
			set { setLCB(FCLCB_fcPlcffldAtn, value); }
		}

		internal long FcPlcffldEdn
		{
			get { return getFC(FCLCB_fcPlcffldEdn); }
			set { setFC(FCLCB_fcPlcffldEdn, value); }
		}
		internal long LcbPlcffldEdn
		{
			get { return getLCB(FCLCB_fcPlcffldEdn); }
			set { setLCB(FCLCB_fcPlcffldEdn, value); }
		}

		internal long FcPlcffldTxbx
		{
			get { return getFC(FCLCB_fcPlcffldTxbx); }
			set { setFC(FCLCB_fcPlcffldTxbx, value); }
		}
		internal long LcbPlcffldTxbx
		{
			get { return getLCB(FCLCB_fcPlcffldTxbx); }
			set { setLCB(FCLCB_fcPlcffldTxbx, value); }
		}

		internal long FcPlcffldHeaderTxbx
		{
			get { return getFC(FCLCB_fcPlcffldHeaderTxbx); }
			set { setFC(FCLCB_fcPlcffldHeaderTxbx, value); }
		}

		internal long LcbPlcffldHeaderTxbx
		{
			get { return getLCB(FCLCB_fcPlcffldHeaderTxbx); }
			set { setLCB(FCLCB_fcPlcffldHeaderTxbx, value); }
		}
		/// <summary>
		/// Bookmark pairs 22, 23 and 21 are read-only here; a 0 from a slot the file lacks cannot
		/// be told apart from a stored 0.
		/// </summary>
		internal long FcPlcfbkf
		{
			get { return getFC(FCLCB_fcPlcfbkf); }
		}
		internal long LcbPlcfbkf
		{
			get { return getLCB(FCLCB_fcPlcfbkf); }
		}

		internal long FcPlcfbkl
		{
			get { return getFC(FCLCB_fcPlcfbkl); }
		}
		internal long LcbPlcfbkl
		{
			get { return getLCB(FCLCB_fcPlcfbkl); }
		}

		internal long FcSttbfbkmk
		{
			get { return getFC(FCLCB_fcSttbfbkmk); }
		}
		internal long LcbSttbfbkmk
		{
			get { return getLCB(FCLCB_fcSttbfbkmk); }
		}


		/// <summary>
		/// Pair 0; its size is written through LcbStshfOrig further down, which has no getter.
		/// </summary>
		internal long FcStshfOrig
		{
			get
			{
				return (getFC(FCLCB_fcStshfOrig));
			}
			set
			{
				setFC(FCLCB_fcStshfOrig, value);
			}
		}

		internal long FcPlcfsea
		{
			get
			{
				return getFC(FCLCB_fcPlcfsea);
			}
		}
		internal long LcbPlcfsea
		{
			get
			{
				return getLCB(FCLCB_fcPlcfsea);
			}
		}

		internal long FcPlcfwkb
		{
			get
			{
				return getFC(FCLCB_fcPlcfwkb);
			}
		}
		internal long LcbPlcfwkb
		{
			get
			{
				return getLCB(FCLCB_fcPlcfwkb);
			}
		}

		internal long FcPlcfglsy
		{
			get
			{
				return getFC(FCLCB_fcPlcfglsy);
			}
		}
		internal long LcbPlcfglsy
		{
			get
			{
				return getLCB(FCLCB_fcPlcfglsy);
			}
		}

		internal long FcPlcfTch
		{
			get
			{
				return getFC(FCLCB_fcPlcfTch);
			}
		}
		internal long LcbPlcfTch
		{
			get
			{
				return getLCB(FCLCB_fcPlcfTch);
			}
		}

		internal long FcPlcfsed
		{
			get
			{
				return getFC(FCLCB_fcPlcfsed);
			}
		}

		/// <summary>
		/// Uses pair 85 (FCLCB_fcPlcocx); FcOcx and LcbOcx below write the same slot.
		/// </summary>
		internal long FcPlcfocx
		{
			get
			{
				return getFC(FCLCB_fcPlcocx);
			}
		}
		internal long LcbPlcfocx
		{
			get
			{
				return getLCB(FCLCB_fcPlcocx);
			}
		}
		internal long LcbPlcfsed
		{
			get
			{
				return getLCB(FCLCB_fcPlcfsed);
			}
		}

		internal long FcPlcfphe
		{
			get
			{
				return getFC(FCLCB_fcPlcfphe);
			}
		}
		internal long LcbPlcfphe
		{
			get
			{
				return (getLCB(FCLCB_fcPlcfphe));
			}
		}

		/// <summary>
		/// Pair 88, readable and writable; FcPlcflvcNew below writes pair 137, a different slot.
		/// </summary>
		internal long FcPlcflvc
		{
			get
			{
				return (getFC(FCLCB_fcPlcflvc));
			}
			set
			{
				setFC(FCLCB_fcPlcflvc, value);
			}
		}
		internal long LcbPlcflvc
		{
			get
			{
				return (getLCB(FCLCB_fcPlcflvc));
			}
			set
			{
				setLCB(FCLCB_fcPlcflvc, value);
			}
		}
		internal long FcPlcfasumy
		{
			get
			{
				return (getFC(FCLCB_fcPlcasumy));
			}
		}
		internal long LcbPlcfasumy
		{
			get
			{
				return (getLCB(FCLCB_fcPlcasumy));
			}
		}
		/// <summary>
		/// Declared public, unlike its neighbours, though the class itself is internal.
		/// </summary>
		public long FcPlcflad
		{
			get
			{
				return (getFC(FCLCB_fcPlcflad));
			}
		}
		public long LcbPlcflad
		{
			get
			{
				return (getLCB(FCLCB_fcPlcflad));
			}
		}
		/// <summary>
		/// Pair 31; both getters return 0 if the file has 31 or fewer pairs.
		/// </summary>
		internal long FcDOP
		{
			get
			{
				return (getFC(FCLCB_fcDop));
			}
		}

		internal long LcbDOP
		{
			get
			{
				return (getLCB(FCLCB_fcDop));
			}
		}

		internal long FcPlcffndTxt
		{
			get
			{
				return (getFC(FCLCB_fcPlcffndTxt));
			}
		}
		internal long LcbPlcffndTxt
		{
			get
			{
				return (getLCB(FCLCB_fcPlcffndTxt));
			}
		}

		internal long FcPlcffndRef
		{
			get
			{
				return (getFC(FCLCB_fcPlcffndRef));
			}
		}

		internal long FcPlcfhdd
		{
			get
			{
				return (getFC(FCLCB_fcPlcfhdd));
			}
		}
		internal long LcbPlcfhdd
		{
			get
			{
				return (getLCB(FCLCB_fcPlcfhdd));
			}
		}

		internal long FcPlcfandTxt
		{
			get
			{
				return (getFC(FCLCB_fcPlcfandTxt));
			}
		}
		internal long LcbPlcfandTxt
		{
			get
			{
				return (getLCB(FCLCB_fcPlcfandTxt));
			}
		}

		internal long FcPlcfandRef
		{
			get
			{
				return (getFC(FCLCB_fcPlcfandRef));
			}
		}
		internal long LcbPlcfandRef
		{
			get
			{
				return (getLCB(FCLCB_fcPlcfandRef));
			}
		}

		internal long FcPlcfendTxt
		{
			get
			{
				return (getFC(FCLCB_fcPlcfendTxt));
			}
		}
		internal long LcbPlcfendTxt
		{
			get
			{
				return (getLCB(FCLCB_fcPlcfendTxt));
			}
		}

		internal long FcPlcfendRef
		{
			get
			{
				return (getFC(FCLCB_fcPlcfendRef));
			}
		}
		internal long LcbPlcfendRef
		{
			get
			{
				return (getLCB(FCLCB_fcPlcfendRef));
			}
		}

		internal long FcPlcftxbxTxt
		{
			get
			{
				return (getFC(FCLCB_fcPlcftxbxTxt));
			}
		}
		internal long LcbPlcftxbxTxt
		{
			get
			{
				return (getLCB(FCLCB_fcPlcftxbxTxt));
			}
		}

		internal long FcPlcfhdrtxbxTxt
		{
			get
			{
				return (getFC(FCLCB_fcPlcfhdrtxbxTxt));
			}
		}
		internal long LcbPlcfhdrtxbxTxt
		{
			get
			{
				return (getLCB(FCLCB_fcPlcfhdrtxbxTxt));
			}
		}

		internal long FcPlcfAtnbkf
		{
			get
			{
				return (getFC(FCLCB_fcPlcfAtnbkf));
			}
		}
		internal long LcbPlcfAtnbkf
		{
			get
			{
				return (getLCB(FCLCB_fcPlcfAtnbkf));
			}
		}

		internal long FcPlcfAtnbkl
		{
			get
			{
				return (getFC(FCLCB_fcPlcfAtnbkl));
			}
		}
		internal long LcbPlcfAtnbkl
		{
			get
			{
				return (getLCB(FCLCB_fcPlcfAtnbkl));
			}
		}
		/// <summary>
		/// The Bkd pairs 64, 66 and 68 and the Pgd pairs 63, 65 and 67 read here are the slots that
		/// clearPaginationCache zeroes.
		/// </summary>
		internal long FcPlcfBkdMom
		{
			get
			{
				return (getFC(FCLCB_fcBkdMother));
			}
		}
		internal long LcbPlcfBkdMom
		{
			get
			{
				return (getLCB(FCLCB_fcBkdMother));
			}
		}

		internal long FcPlcfBkdFtn
		{
			get
			{
				return (getFC(FCLCB_fcBkdFtn));
			}
		}
		internal long LcbPlcfBkdFtn
		{
			get
			{
				return (getLCB(FCLCB_fcBkdFtn));
			}
		}

		internal long FcPlcfBkdEdn
		{
			get
			{
				return (getFC(FCLCB_fcBkdEdn));
			}
		}
		internal long LcbPlcfBkdEdn
		{
			get
			{
				return (getLCB(FCLCB_fcBkdEdn));
			}
		}

		/// <summary>
		/// Pair 75, next to the header txbx pair 76 read below.
		/// </summary>
		internal long FcPlcfBkdTxbx
		{
			get
			{
				return (getFC(FCLCB_fcPlcftxbxBkd));
			}
		}
		internal long LcbPlcfBkdTxbx
		{
			get
			{
				return (getLCB(FCLCB_fcPlcftxbxBkd));
			}
		}

		internal long FcPlcfBkdHeaderTxbx
		{
			get
			{
				// This reads the header txbx bkd slot at index 76.
				return (getFC(FCLCB_fcPlcftxbxHeaderBkd));
			}
		}
		internal long LcbPlcfBkdHeaderTxbx
		{
			get
			{
				// Reads index 76.
				return (getLCB(FCLCB_fcPlcftxbxHeaderBkd));
			}
		}

		internal long FcPlcfPgdMom
		{
			get
			{
				return (getFC(FCLCB_fcPgdMother));
			}
		}
		internal long LcbPlcfPgdMom
		{
			get
			{
				return (getLCB(FCLCB_fcPgdMother));
			}
		}

		internal long FcPlcfPgdFtn
		{
			get
			{
				return (getFC(FCLCB_fcPgdFtn));
			}
		}
		internal long LcbPlcfPgdFtn
		{
			get
			{
				return (getLCB(FCLCB_fcPgdFtn));
			}
		}
		internal long FcPlcfPgdEdn
		{
			get
			{
				return (getFC(FCLCB_fcPgdEdn));
			}
		}

		internal long LcbPlcfPgdEdn
		{
			get
			{
				return (getLCB(FCLCB_fcPgdEdn));
			}
		}
		internal long FcPlcfspl
		{
			get
			{
				return (getFC(FCLCB_fcPlcfspl));
			}
		}
		internal long LcbPlcfspl
		{
			get
			{
				return (getLCB(FCLCB_fcPlcfspl));
			}
		}

		internal long FcPlcfgram
		{
			get
			{
				return (getFC(FCLCB_fcPlcfgram));
			}
		}
		internal long LcbPlcfgram
		{
			get
			{
				return (getLCB(FCLCB_fcPlcfgram));
			}
		}

		internal long FcPlcspaMom
		{
			get
			{
				return (getFC(FCLCB_fcPlcspaMom));
			}
		}
		internal long LcbPlcspaMom
		{
			get
			{
				return (getLCB(FCLCB_fcPlcspaMom));
			}
		}

		internal long FcPlcspaHeader
		{
			get
			{
				return (getFC(FCLCB_fcPlcspaHeader));
			}
		}
		internal long LcbPlcspaHeader
		{
			get
			{
				return (getLCB(FCLCB_fcPlcspaHeader));
			}
		}
		/// <summary>
		/// Pair 142, which FcPlcBkfProt also reads, so the two properties return the same value.
		/// </summary>
		internal long FcUnknown2003_06
		{
			get
			{
				return (getFC(FCLCB_Unknown2003_06));
			}
		}
		internal long LcbUnknown2003_06
		{
			get
			{
				return (getLCB(FCLCB_Unknown2003_06));
			}
		}
		/// <summary>
		/// Pair 143, shared with FcPlcBkmkProt.
		/// </summary>
		internal long FcUnknown2003_07
		{
			get
			{
				return (getFC(FCLCB_Unknown2003_07));
			}
		}
		internal long LcbUnknown2003_07
		{
			get
			{
				return (getLCB(FCLCB_Unknown2003_07));
			}
		}

		/// <summary>
		/// Pair 155; FcUnk155 and LcbUnk155 below are its setters. Returns 0 for files with 155 or
		/// fewer pairs.
		/// </summary>
		internal long FcUnknown2003_19
		{
			get
			{
				return (getFC(FCLCB_Unknown2003_19));
			}
		}
		internal long LcbUnknown2003_19
		{
			get
			{
				return (getLCB(FCLCB_Unknown2003_19));
			}
		}
		/// <summary>
		/// Writes long index 5, the value CcpHdd reads.
		/// </summary>
		internal long CcpHeader
		{
			set
			{
				setLong(LONG_ccpHdd, value);
			}
		}

		/// <summary>
		/// Long indexes 13 and 16 with no getters here; a write is dropped when the file has too
		/// few longs, e.g. 13 or fewer for CpnBteChp.
		/// </summary>
		internal long CpnBteChp
		{
			set
			{
				setLong(LONG_cpnBteChp, value);
			}
		}
		internal long CpnBtePap
		{
			set
			{
				setLong(LONG_cpnBtePap, value);
			}
		}

		/// <summary>
		/// Pair 44, the same slot that FcPms and LcbPms write.
		/// </summary>
		internal long PMSOffset
		{
			set
			{
				setFC(FCLCB_fcPms, value);
			}
		}
		internal long PMSSize
		{
			set
			{
				setLCB(FCLCB_fcPms, value);
			}
		}

		/// <summary>
		/// Pair 93, the slot read by FcPlcfTch and LcbPlcfTch.
		/// </summary>
		internal long FcTCh
		{
			set
			{
				setFC(FCLCB_fcPlcfTch, value);
			}
		}
		internal long LcbTCh
		{
			set
			{
				setLCB(FCLCB_fcPlcfTch, value);
			}
		}
		internal long FcOcx
		{
			set
			{
				setFC(FCLCB_fcPlcocx, value);
			}
		}
		internal long LcbOcx
		{
			set
			{
				setLCB(FCLCB_fcPlcocx, value);
			}
		}

		/// <summary>
		/// Pair 111; writes are ignored on files with 111 or fewer pairs.
		/// </summary>
		internal long FcPmsNew_111
		{
			set
			{
				setFC(FCLCB_fcPmsNew, value);
			}
		}
		internal long LcbPmsNew_111
		{
			set
			{
				setLCB(FCLCB_fcPmsNew, value);
			}
		}

		/// <summary>
		/// Index 113, with setters only.
		/// </summary>
		internal long FcfpmiOldXP_Plrsid_113
		{
			set
			{
				// Index 113.
				setFC(FCLCB_fcPlcfpmiOldXP, value);
			}
		}
		internal long LcbfpmiOldXP_Plrsid_113
		{
			set
			{
				setLCB(FCLCB_fcPlcfpmiOldXP, value);
			}
		}

		/// <summary>
		/// Pair 137, which FCLCB_Unknown2003_01 also names, so FcUnknown2003_01 writes the same
		/// slot.
		/// </summary>
		internal long FcPlcflvcNew
		{
			set
			{
				setFC(FCLCB_fcPlcflvcNew, value);
			}
		}
		internal long LcbPlcflvcNew
		{
			set
			{
				setLCB(FCLCB_fcPlcflvcNew, value);
			}
		}

		/// <summary>
		/// Pair 155, the slot FcUnknown2003_19 reads.
		/// </summary>
		internal long FcUnk155
		{
			set
			{
				setFC(FCLCB_Unknown2003_19, value);
			}
		}
		internal long LcbUnk155
		{
			set
			{
				setLCB(FCLCB_Unknown2003_19, value);
			}
		}

		/// <summary>
		/// Pair 154, with setters only.
		/// </summary>
		internal long FcUnk154
		{
			set
			{
				setFC(FCLCB_Unknown2003_18, value);
			}
		}
		internal long LcbUnk154
		{
			set
			{
				setLCB(FCLCB_Unknown2003_18, value);
			}
		}

		/// <summary>
		/// A second pair of setters for slot 44, equivalent to PMSOffset and PMSSize.
		/// </summary>
		internal long FcPms
		{
			set
			{
				setFC(FCLCB_fcPms, value);
			}
		}
		internal long LcbPms
		{
			set
			{
				setLCB(FCLCB_fcPms, value);
			}
		}

		/// <summary>
		/// Same slot as ClxOffset and ClxSize.
		/// </summary>
		internal long FcClx
		{
			set
			{
				setFC(FCLCB_fcClx, value);
			}
		}
		internal long LcbClx
		{
			set
			{
				setLCB(FCLCB_fcClx, value);
			}
		}

		/// <summary>
		/// Pair 8, the slot FcPlcfphe and LcbPlcfphe read.
		/// </summary>
		internal long FcplcfPhe
		{
			set
			{
				setFC(FCLCB_fcPlcfphe, value);
			}
		}
		internal long LcbplcfPhe
		{
			set
			{
				setLCB(FCLCB_fcPlcfphe, value);
			}
		}

		/// <summary>
		/// Pair 72, with setters only.
		/// </summary>
		internal long FcSttbFnm
		{
			set
			{
				setFC(FCLCB_fcSttbFnm, value);
			}
		}
		internal long LcbStttbFnm
		{
			set
			{
				setLCB(FCLCB_fcSttbFnm, value);
			}
		}

		/// <summary>
		/// Pair 32, with setters only.
		/// </summary>
		internal long LcbStttbfAssoc
		{
			set
			{
				setLCB(FCLCB_fcSttbfAssoc, value);
			}
		}
		internal long FcSttbfAssoc
		{
			set
			{
				setFC(FCLCB_fcSttbfAssoc, value);
			}
		}

		/// <summary>
		/// Size half of pair 0, whose offset FcStshfOrig reads and writes.
		/// </summary>
		internal long LcbStshfOrig
		{
			set
			{
				setLCB(FCLCB_fcStshfOrig, value);
			}
		}

		/// <summary>
		/// Pair 6, the slot read by FcPlcfsed and LcbPlcfsed.
		/// </summary>
		internal long FcSED
		{
			set
			{
				setFC(FCLCB_fcPlcfsed, value);
			}
		}
		internal long LcbSED
		{
			set
			{
				setLCB(FCLCB_fcPlcfsed, value);
			}
		}
		/// <summary>
		/// Pair 64, which clearPaginationCache also zeroes.
		/// </summary>
		internal long FcBkdMom
		{
			set
			{
				setFC(FCLCB_fcBkdMother, value);
			}
		}
		internal long LcbBkdMom
		{
			set
			{
				setLCB(FCLCB_fcBkdMother, value);
			}
		}

		/// <summary>
		/// Pair 40, read by FcPlcspaMom and LcbPlcspaMom.
		/// </summary>
		internal long FcFSPAMOM
		{
			set
			{
				setFC(FCLCB_fcPlcspaMom, value);
			}
		}
		internal long LcbFSPAMOM
		{
			set
			{
				setLCB(FCLCB_fcPlcspaMom, value);
			}
		}


		/// <summary>
		/// Pair 142; also reachable as FcUnknown2003_06.
		/// </summary>
		internal long FcPlcBkfProt // Information about bookmarks that are protected.
		{
			get
			{
				return getFC(FCLCB_fcPlcfBkfProt);
			}
			set
			{
				setFC(FCLCB_fcPlcfBkfProt, value);
			}
		}
		internal long LcbPlcBkfProt
		{
			get
			{
				return getLCB(FCLCB_fcPlcfBkfProt);
			}
			set
			{
				setLCB(FCLCB_fcPlcfBkfProt, value);
			}
		}

		internal long FcPlcBkmkProt
		{
			get
			{
				return getFC(FCLCB_fcPlcfBkmkProt);
			}
			set
			{
				setFC(FCLCB_fcPlcfBkmkProt, value);
			}
		}
		internal long LcbPlcBkmkProt
		{
			get
			{
				return getLCB(FCLCB_fcPlcfBkmkProt);
			}
			set
			{
				setLCB(FCLCB_fcPlcfBkmkProt, value);
			}
		}

		/// <summary>
		/// Pair 141, which FCLCB_Unknown2003_05 also names.
		/// </summary>
		internal long FcSttbBkmkProt
		{// The 'Sttb' of names of all the bookmarks in this file that are protected.
			get
			{
				return getFC(FCLCB_fcSttbfbkmkprot);
			}
			set
			{
				setFC(FCLCB_fcSttbfbkmkprot, value);
			}
		}
		internal long LcbSttbBkmkProt
		{
			get
			{
				return getLCB(FCLCB_fcSttbfbkmkprot);
			}
			set
			{
				setLCB(FCLCB_fcSttbfbkmkprot, value);
			}
		}

		/// <summary>
		/// Pair 144; FcUnknownXP_21 and LcbUnknownXP_21 below use the same slot.
		/// </summary>
		internal long FcSttbProtUser
		{
			get
			{
				return getFC(FCLCB_fcSttbProtUser);
			}
			set
			{
				setFC(FCLCB_fcSttbProtUser, value);
			}
		}
		internal long LcbSttbProtUser
		{
			get
			{
				return getLCB(FCLCB_fcSttbProtUser);
			}
			set
			{
				setLCB(FCLCB_fcSttbProtUser, value);
			}
		}
		/// <summary>
		/// Reads and writes pair 144, the FcSttbProtUser slot.
		/// </summary>
		internal long FcUnknownXP_21
		{
			get
			{
				return getFC(FCLCB_fcSttbProtUser);
			}
			set
			{
				setFC(FCLCB_fcSttbProtUser, value);
			}
		}
		internal long LcbUnknownXP_21
		{
			get
			{
				return getLCB(FCLCB_fcSttbProtUser);
			}
			set
			{
				setLCB(FCLCB_fcSttbProtUser, value);
			}
		}
		/// <summary>
		/// Pair 130 (FCLCB_fcPlcfpc).
		/// </summary>
		internal long FcUnknownXP_22
		{
			get
			{
				return getFC(FCLCB_fcPlcfpc);
			}
			set
			{
				setFC(FCLCB_fcPlcfpc, value);
			}
		}
		internal long LcbUnknownXP_22
		{
			get
			{
				return getLCB(FCLCB_fcPlcfpc);
			}
			set
			{
				setLCB(FCLCB_fcPlcfpc, value);
			}
		}
		/// <summary>
		/// Pair 132 (FCLCB_fcPlcfpmiOldInline).
		/// </summary>
		internal long FcUnknownXP_24
		{
			get
			{
				return getFC(FCLCB_fcPlcfpmiOldInline);
			}
			set
			{
				setFC(FCLCB_fcPlcfpmiOldInline, value);
			}
		}
		internal long LcbUnknownXP_24
		{
			get
			{
				return getLCB(FCLCB_fcPlcfpmiOldInline);
			}
			set
			{
				setLCB(FCLCB_fcPlcfpmiOldInline, value);
			}
		}
		/// <summary>
		/// Pair 115 (FCLCB_fcPlcfpmiMixedXP).
		/// </summary>
		internal long FcUnknownXP_07
		{
			get
			{
				return getFC(FCLCB_fcPlcfpmiMixedXP);
			}
			set
			{
				setFC(FCLCB_fcPlcfpmiMixedXP, value);
			}
		}
		internal long LcbUnknownXP_07
		{
			get
			{
				return getLCB(FCLCB_fcPlcfpmiMixedXP);
			}
			set
			{
				setLCB(FCLCB_fcPlcfpmiMixedXP, value);
			}
		}
		/// <summary>
		/// Pair 117 (FCLCB_fcPlcffactoid).
		/// </summary>
		internal long FcUnknownXP_09
		{
			get
			{
				return getFC(FCLCB_fcPlcffactoid);
			}
			set
			{
				setFC(FCLCB_fcPlcffactoid, value);
			}
		}
		internal long LcbUnknownXP_09
		{
			get
			{
				return getLCB(FCLCB_fcPlcffactoid);
			}
			set
			{
				setLCB(FCLCB_fcPlcffactoid, value);
			}
		}
		/// <summary>
		/// Pair 148.
		/// </summary>
		internal long FcUnknown2003_12
		{
			get
			{
				return getFC(FCLCB_Unknown2003_12);
			}
			set
			{
				setFC(FCLCB_Unknown2003_12, value);
			}
		}
		internal long LcbUnknown2003_12
		{
			get
			{
				return getLCB(FCLCB_Unknown2003_12);
			}
			set
			{
				setLCB(FCLCB_Unknown2003_12, value);
			}
		}
		/// <summary>
		/// Pair 137, the same slot as FcPlcflvcNew; writes are dropped unless the file has more
		/// than 137 pairs.
		/// </summary>
		internal long FcUnknown2003_01
		{
			set
			{
				setFC(FCLCB_Unknown2003_01, value);
			}
		}
		internal long LcbUnknown2003_01
		{
			set
			{
				setLCB(FCLCB_Unknown2003_01, value);
			}
		}

		/// <summary>
		/// Pair 138, which FCLCB_fcPlcflvcNewInline also names.
		/// </summary>
		internal long FcUnknown2003_02
		{
			get
			{
				return getFC(FCLCB_Unknown2003_02);
			}
			set
			{
				setFC(FCLCB_Unknown2003_02, value);
			}
		}
		internal long LcbUnknown2003_02
		{
			get
			{
				return getLCB(FCLCB_Unknown2003_02);
			}
			set
			{
				setLCB(FCLCB_Unknown2003_02, value);
			}
		}
		/// <summary>
		/// Pair 139.
		/// </summary>
		internal long FcUnknown2003_03
		{
			get
			{
				return getFC(FCLCB_Unknown2003_03);
			}
			set
			{
				setFC(FCLCB_Unknown2003_03, value);
			}
		}
		internal long LcbUnknown2003_03
		{
			get
			{
				return getLCB(FCLCB_Unknown2003_03);
			}
			set
			{
				setLCB(FCLCB_Unknown2003_03, value);
			}
		}
		/// <summary>
		/// Pair 149.
		/// </summary>
		internal long FcUnknown2003_13
		{
			get
			{
				return getFC(FCLCB_Unknown2003_13);
			}
			set
			{
				setFC(FCLCB_Unknown2003_13, value);
			}
		}
		internal long LcbUnknown2003_13
		{
			get
			{
				return getLCB(FCLCB_Unknown2003_13);
			}
			set
			{
				setLCB(FCLCB_Unknown2003_13, value);
			}
		}
		/// <summary>
		/// Pair 163, the last index below the 164 threshold; written only on files read with 164 or
		/// more pairs.
		/// </summary>
		internal long FcUnknown2003_27
		{
			set
			{
				setFC(FCLCB_Unknown2003_27, value);
			}
		}
		internal long LcbUnknown2003_27
		{
			set
			{
				setLCB(FCLCB_Unknown2003_27, value);
			}
		}
		/// <summary>
		/// Reads the FIB from the given stream
		/// </summary>
		internal int read(System.IO.Stream aStream)
		{
			// Reads 32 bytes into the buffer so the header fields can be decoded by fixed offset.
			read(aStream, HEADER_SIZE);
			m_nFib = getUnsignedInt16(OFFSET_nFib);
			m_nFibBack = getUnsignedInt16(OFFSET_nFibBack);
			m_Options = getUnsignedInt16(OFFSET_Options);
			// Files whose nFibBack is below 0xbf are rejected with SAException before any more of
			// the stream is consumed.
			if (m_nFibBack < 0xbf)
			{
				throw new SAException(StringResource.TemplateFileFormatTooOldException);
			}
			//Read CSW's
			read(aStream, 0x02);
			// The two bytes just read sit at OFFSET_csw 32, directly after the header.
			m_NumShorts = getUnsignedInt16(OFFSET_csw);
			// CurrentOffset now marks where the shorts begin.
			m_OffsetShorts = this.CurrentOffset;
			int lengthShorts = m_NumShorts * 2;
			read(aStream, lengthShorts);

			//Read longs
			read(aStream, 0x02);
			// The long count sits right after the shorts, at m_OffsetShorts + 2 * csw; for example
			// 14 shorts put it 28 bytes past m_OffsetShorts.
			m_NumLongs = getUnsignedInt16(m_OffsetShorts + lengthShorts);
			m_OffsetLongs = this.CurrentOffset;
			int lengthLongs = m_NumLongs * 4;
			read(aStream, lengthLongs);

			//Read FCLCB's
			read(aStream, 0x02);
			// Same pattern again: the pair count follows the longs, e.g. 22 longs put it 88 bytes
			// past m_OffsetLongs.
			m_NumFCLCBs = getUnsignedInt16(m_OffsetLongs + lengthLongs);
			m_OffsetFCLCBs = this.CurrentOffset;

			// Each pair is an FC and an LCB of 4 bytes each, so 164 pairs take 1312 bytes.
			int lengthFCLCBs = m_NumFCLCBs * 4 * 2;
			read(aStream, lengthFCLCBs);

			// Only files with 102 or more pairs carry the extra 48 bytes; with 101 or fewer the
			// block is not read and m_OffsetPaginationCache is not assigned.
			if (m_NumFCLCBs > FCLCB_fcPlcfcookie)
			{
				m_OffsetPaginationCache = this.CurrentOffset;
				read(aStream, PAGINATION_CACHE_SIZE);
			}

			// Captured after the optional block, so it includes those 48 bytes when they were
			// read.
			int fibVal = this.CurrentOffset;


			// Exact match on 136 pairs; see mIsXP for how 137 to 163 pairs are treated.
			if (m_NumFCLCBs == FCLCB_fcPlcflvcOldInline)
			{
				mIsXP = true;
			}
			if (m_NumFCLCBs >= FCLCB_Unknown2003_28)
			{
				mIs2003OrAbove = true;
			}
			//return total number of bytes read
			return fibVal;
		}


		/// <summary>
		/// Falls back to 0 for indexes at or past m_NumLongs, so a file with 10 longs returns 0 for
		/// LONG_cpnBteChp 13.
		/// </summary>
		private long getLong(int position)
		{
			if (m_NumLongs > position)
			{
				//We have a value for this position
				return getUnsignedInt32(m_OffsetLongs + (position * 4));
			}
			//otherwise we fall back to zero
			return (0);
		}

		/// <summary>
		/// Pair index times 8 bytes: position 31 reads at m_OffsetFCLCBs + 248. Positions at or
		/// past m_NumFCLCBs return 0 instead of reading past the array.
		/// </summary>
		private long getFC(int position)
		{
			if (m_NumFCLCBs > position)
			{
				//We have a value for this position
				return (getUnsignedInt32(m_OffsetFCLCBs + (2 * position * 4)));
			}
			return (0);
		}

		/// <summary>
		/// The LCB is the second 4-byte half of the pair: position 31 reads at m_OffsetFCLCBs +
		/// 252.
		/// </summary>
		private long getLCB(int position)
		{
			if (m_NumFCLCBs > position)
			{
				//We have a value for this position
				return (getUnsignedInt32(m_OffsetFCLCBs + (((2 * position) + 1) * 4)));
			}
			return (0);
		}
		/// <summary>
		/// Returns the byte count of the footnote reference table
		/// </summary>
		internal long LcbPlcffndRef()
		{
			// Pair 2; 0 when the file has 2 or fewer pairs.
			return (getLCB(FCLCB_fcPlcffndRef));
		}

		/// <summary>
		/// Writes nothing when the index is at or past m_NumLongs, so setters on files with shorter
		/// arrays have no effect and raise no error.
		/// </summary>
		private void setLong(int position, long newValue)
		{
			//If we have enough values to do this
			if (m_NumLongs > position)
			{
				//Write the new value into position
				putUnsignedInt32(m_OffsetLongs + (position * 4), newValue);
			}
		}

		/// <summary>
		/// Mirror of getFC; a position beyond the pairs read is dropped without error, e.g.
		/// setFC(163, x) on a file with 136 pairs changes nothing.
		/// </summary>
		private void setFC(int position, long aNewValue)
		{
			//If we have enough values to do this
			if (m_NumFCLCBs > position)
			{
				//Write the new value into position
				putUnsignedInt32(m_OffsetFCLCBs + (2 * position * 4), aNewValue);
			}
		}

		/// <summary>
		/// Same address rule as getLCB, 4 bytes after the FC of the same pair.
		/// </summary>
		private void setLCB(int position, long aNewValue)
		{
			//This is a Long Count of Bytes
			if (m_NumFCLCBs > position)
			{
				//Write the new value into position
				putUnsignedInt32(m_OffsetFCLCBs + (((2 * position) + 1) * 4), aNewValue);

			}
		}

		/// <summary>
		/// Zeroes offset and size of the six pairs 63 to 68; each write is skipped on files with
		/// too few pairs, and the 48-byte block at m_OffsetPaginationCache is left as read.
		/// </summary>
		internal void clearPaginationCache()
		{
			setFC(FCLCB_fcPgdMother, 0);
			setLCB(FCLCB_fcPgdMother, 0);
			setFC(FCLCB_fcBkdMother, 0);
			setLCB(FCLCB_fcBkdMother, 0);

			setFC(FCLCB_fcPgdFtn, 0);
			setLCB(FCLCB_fcPgdFtn, 0);
			setFC(FCLCB_fcBkdFtn, 0);
			setLCB(FCLCB_fcBkdFtn, 0);

			setFC(FCLCB_fcPgdEdn, 0);
			setLCB(FCLCB_fcPgdEdn, 0);
			setFC(FCLCB_fcBkdEdn, 0);
			setLCB(FCLCB_fcBkdEdn, 0);
		}
	}
}
