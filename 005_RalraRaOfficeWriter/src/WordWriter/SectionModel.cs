using System;
using RalraRa.OfficeWriter.Shared;

namespace RalraRa.OfficeWriter.WordWriter
{
	internal sealed class SectionModel : ElementModel, ICloneable
	{
		private HeaderFooterTable _hdrFooterTable;
		private SEPX _sepx;
		private SectionProperties _props;

		private PageSetupModel mPageSetup;

		// Direct Formats
		private const short SPRM_BKC			= 12297;
		private const short SPRM_CCOL			= 20491;
		private const short SPRM_CNSPGN			= 12288;
		private const short SPRM_DMBINFIRST		= 20487;
		private const short SPRM_DMBINOTHER		= 20488;
		private const short SPRM_DMORIENTPAGE	= 12317;
		internal const short SPRM_FAUTOPGN		= 12301;
		private const short SPRM_FENDNOTE		= 12306;
		private const short SPRM_FEVENLYSPACED	= 12293;
		private const short SPRM_FLBETWEEN		= 12313;
		private const short SPRM_FTITLEPAGE		= 12298;
		private const short SPRM_FUNLOCKED		= 12294;
		internal const short SPRM_GPRFIHDT		= 12308;
		private const short SPRM_HEADINGPGN		= 12289;
		private const short SPRM_LNC			= 12307;
		private const short SPRM_LNNMIN			= 20507;
		private const short SPRM_NFCPGN			= 12302;
		private const short SPRM_NLNNMOD		= 20501;
		private const short SPRM_PGNRESTART		= 12305;
		private const short SPRM_PGNSTART		= 20508;
		private const short SPRM_VJC			= 12314;

		/// <summary>
		/// sepx must not be null, because its Start and End are read for the base range. Its
		/// SectionProperties object is kept, not copied, so all setters write straight into it.
		/// </summary>
		public SectionModel(SEPX sepx, ElementModel parent) : base(sepx.Start, sepx.End, parent)
		{
			_sepx = sepx;
			_props = sepx.SectionProperties;
			_hdrFooterTable = _doc.HeaderFooterTable;
			mPageSetup = new PageSetupModel(_props);
		}

		internal SEPX Sepx
		{
			get
			{
				return _sepx;
			}
		}

		public SectionProperties SectionProperties
		{
			get
			{
				return _props;
			}
		}

		public override Element Interface
		{
			get
			{
				return new Section(this);
			}
		}

		// PROPERTIES ---------------------------------------------------------------------
		public BorderCode BottomBorder
		{
			get
			{
				return _props.BrcBottom;
			}
		}
		public int BottomMargin
		{
			get
			{
				return _props.DyaBottom;
			}
			set
			{
				_props.DyaBottom = value;
			}
		}
		public Section.BreakType BreakType
		{
			get
			{
				return Section.BreakType.findByValue(_props.Bkc);
			}
			set
			{
				_props.Bkc = (sbyte) value.Value;
			}
		}
		public char ChapterNumber
		{
			get
			{
				return (char)_props.CnsPgn;
			}
		}
		public int FirstLineNum
		{
			get
			{
				return _props.LnnMin;
			}
			set
			{
				_props.LnnMin = value;
			}
		}
		public int FirstPageNum
		{
			get
			{
				return _props.PgnStart;
			}
			set
			{
				_props.PgnStart = value;
			}
		}
		public Section.Orientation FirstPageOrientation
		{
			get
			{
				return Section.Orientation.findByValue(_props.DmOrientFirst);
			}
			set
			{
				_props.DmOrientFirst = (sbyte) value.Value;
			}
		}
		public int FooterY
		{
			get
			{
				return _props.DyaHeaderBottom;
			}
			set
			{
				_props.DyaHeaderBottom = value;
			}
		}
		public int GutterWidth
		{
			get
			{
				return _props.DzaGutter;
			}
			set
			{
				int newValue;
				// Negative gutters are stored as 0.
				if (value < 0)
				{
					newValue = 0;
				}
					// 31680 is the largest page width (22 inches). A gutter width can't be larger than this.
				else if (value > 31680)
				{
					newValue = 31680;
				}
				else
				{
					newValue = value;
				}
				_props.DzaGutter = newValue;
			}
		}
		public bool HasTitlePage
		{
			get
			{
				return _props.FTitlePage;
			}
			set
			{
				HasTitlePageInternal = value;
			}
		}
		private bool HasTitlePageInternal
		{
			set
			{
				_props.FTitlePage = value;
			}
		}
		public int HeaderY
		{
			get
			{
				return _props.DyaHeaderTop;
			}
			set
			{
				_props.DyaHeaderTop = value;
			}
		}
		public BorderCode LeftBorder
		{
			get
			{
				return _props.BrcLeft;
			}
		}
		public int LeftMargin
		{
			get
			{
				return LeftMarginInternal;
			}
			set
			{
				_props.DxaLeft = value;
			}
		}
		public int LeftMarginInternal
		{
			get
			{
				return _props.DxaLeft;
			}
		}
		public Section.LineNumbering LineNumberingType
		{
			get
			{
				return Section.LineNumbering.findByValue((int)_props.Lnc);
			}
			set
			{
				_props.Lnc = (sbyte) value.Value;
			}
		}
		public int LineNumberX
		{
			get
			{
				return _props.DxaLnn;
			}
			set
			{
				_props.DxaLnn = value;
			}
		}
		public int LineNumModulus
		{
			get
			{
				return _props.NLnnMod;
			}
			set
			{
				_props.NLnnMod = value;
			}
		}
		public bool LinesBetween
		{
			get
			{
				return _props.FLBetween;
			}
			set
			{
				_props.FLBetween = value;
			}
		}
		public int NumColumns
		{
			get
			{
				// The stored field holds the column count minus one. A stored 0 means one column,
				// and setting 3 stores 2.
				return _props.CcolM1 + 1;
			}
			set
			{
				_props.CcolM1 = value - 1;
			}
		}
		public int PageHeight
		{
			get
			{
				return _props.YaPage;
			}
			set
			{
				int newVal;
				// Height is clamped to 144..31680. For example, 100 stores 144 and 40000 stores
				// 31680.
				if (value < 144)
				{
					newVal = 144;
				}
					// 31680 is the max page size.
				else if (value > 31680)
				{
					newVal = 31680;
				}
				else
				{
					newVal = value;
				}
				_props.YaPage = newVal;
			}
		}
		public Section.NumberFormat PageNumberFormat
		{
			get
			{
				return Section.NumberFormat.findByValue(_props.NfcPgn);
			}
			set
			{
				_props.NfcPgn = (sbyte) value.Value;
			}
		}
		public int PageNumLevel
		{
			get
			{
				return _props.IHeadingPgn;
			}
			set
			{
				// The cast to sbyte keeps only the low byte, so values outside -128..127 wrap.
				_props.IHeadingPgn = (sbyte)value;
			}
		}
		public int PageNumX
		{
			get
			{
				return _props.DxaPgn;
			}
			set
			{
				_props.DxaPgn = value;
			}
		}
		public int PageNumY
		{
			get
			{
				return _props.DyaPgn;
			}
			set
			{
				_props.DyaPgn = value;
			}
		}
		public Section.Orientation PageOrientation
		{
			get
			{
				return Section.Orientation.findByValue(_props.DmOrientPage);
			}
			set
			{
				// The page-setup model and the section properties both hold the orientation, so
				// both are written to keep them in step.
				mPageSetup.PageOrientation = value;
				_props.DmOrientPage = (sbyte) value.Value;
			}
		}
		public int PageWidth
		{
			get
			{
				return PageWidthInternal;
			}
			set
			{
				int newVal;
				// Width uses the same 144..31680 clamp as PageHeight.
				if (value < 144)
				{
					newVal = 144;
				}
					// 31680 is the max page size.
				else if (value > 31680)
				{
					newVal = 31680;
				}
				else
				{
					newVal = value;
				}
				_props.XaPage = newVal;
			}
		}
		public int PageWidthInternal
		{
			get
			{
				return _props.XaPage;
			}
		}
		public bool RestartPageNum
		{
			get
			{
				return _props.FPgnRestart;
			}
			set
			{
				_props.FPgnRestart = value;
			}
		}
		public BorderCode RightBorder
		{
			get
			{
				return _props.BrcRight;
			}
		}
		public int RightMargin
		{
			get
			{
				return RightMarginInternal;
			}
			set
			{
				_props.DxaRight = value;
			}
		}
		public int RightMarginInternal
		{
			get
			{
				return _props.DxaRight;
			}
		}
		public BorderCode TopBorder
		{
			get
			{
				return _props.BrcTop;
			}
		}
		public int TopMargin
		{
			get
			{
				return _props.DyaTop;
			}
			set
			{
				_props.DyaTop = value;
			}
		}
		public bool Unlocked
		{
			get
			{
				return _props.FUnlocked;
			}
			set
			{
				_props.FUnlocked = value;
			}
		}
		public Section.BorderArea BorderAppliedTo
		{
			get
			{
				return Section.BorderArea.findByValue(_props.PgbApplyTo);
			}
			set
			{
				_props.PgbApplyTo = (sbyte) value.Value;
			}
		}
		public bool BorderAlwaysInFront
		{
			get
			{
				// Only a depth of 0 reads as in front. Any other stored value reads as false, and
				// the setter only ever writes 0 or 1.
				return _props.PgbPageDepth == 0;
			}
			set
			{
				_props.PgbPageDepth = (sbyte) (value?0:1);
			}
		}
		public bool BorderOffsetsFromPage
		{
			get
			{
				// Only a stored 1 counts as offset from the page. Any other value reads as false.
				return _props.PgbOffsetFrom == 1;
			}
			set
			{
				_props.PgbOffsetFrom = (sbyte) (value?1:0);
			}

		}

		public Section.PagePaperSize PageSize
		{
			get
			{
				// first check to see if it's a letter size that's portrait.
				int width = this.PageWidthInternal;
				int height = this.PageHeight;
				System.Collections.Hashtable hash = PagePaperSizeModel.DimensionMap;
				// Letter portrait, key 0, is tested first so that Letter wins when its dimensions
				// match. Hashtable enumeration order is not defined, so the loop alone could
				// return another entry with the same size.
				PageDimension letterPortrait = (PageDimension)hash[0];
				if ((width == letterPortrait.Width) && (height == letterPortrait.Height)) return Section.PagePaperSize.Letter;
				else 
				{
					foreach (System.Collections.DictionaryEntry entry in hash)
					{
						int key = (int)entry.Key;
						PageDimension inHash = (PageDimension)entry.Value;
						if (inHash.Height == height && inHash.Width == width)
						{
							return Section.PagePaperSize.findByValue(key);
							
						}
					}
				}

				// A size with no exact width and height match in the map is reported as Custom.
				return Section.PagePaperSize.Custom;
			}
			set
			{
                int paperSize = value.Value;
                System.Collections.Hashtable dimensionMap = PagePaperSizeModel.DimensionMap;
                // Both values go through the clamping setters, so a mapped size outside 144..31680
                // would be stored clamped.
                PageDimension dim = (PageDimension)dimensionMap[paperSize];
                PageHeight = dim.Height;
                PageWidth = dim.Width;

			}
		}

		//
		// BLOCK-LEVEL METHODS -------------------------------------------------------
		//
		public override ElementModel[] Children
		{
			get
			{
				return this.BlockElements;
			}
		}
		public override Element.Type ElementType
		{
			get
			{
				return Element.Type.Section;
			}
		}
		public System.Collections.Generic.List<HeaderFooter> HeadersAndFooters
		{
			get 
			{
				return _hdrFooterTable.GetHeadersAndFooters(_doc, _sepx);
			}
		}
		public object Clone()
		{
			// MemberwiseClone shares _sepx, _hdrFooterTable and mPageSetup with the original. Only
			// _props is given its own copy, so property setters on the clone write to separate
			// section properties.
			SectionModel ret = (SectionModel) MemberwiseClone();
			ret._props = (SectionProperties)_props.Clone();
			return ret;
		}
		protected override FastMergeLinkedList<ElementModel> GetVisibleCharacterRuns(int startIndex, int endIndex)
		{
			// Clamps the requested range to this section. The start is raised to StartInternal. An
			// end at or past EndInternal becomes EndInternal - 1, so the section's last position
			// is left out. For example, a section spanning 100..200 asked for 50..500 yields
			// 100..199, and asked for 120..150 yields 120..150 unchanged.
			return base.GetVisibleCharacterRuns((StartInternal > startIndex)?StartInternal:startIndex, (EndInternal > endIndex)?endIndex:EndInternal - 1);
		}
		public override int type()
		{
			return 2;
		}
		/// <summary>
		/// Don't want any adjoining text to bind to the end of my own.
		/// </summary>
		protected override bool pushbackText()
		{
			return true;
		}

		/// <summary>
		/// For a section, pushback defaults to true, in that if a paragraph is added
		/// at the section mark, the new paragraph is prepended to the section mark
		/// rather than the section appended to the paragraph.  However, when a paragraph
		/// grows at the sectionmark, the section is pushed back just like any other element.
		/// </summary>
		protected override bool pushbackParagraphs()
		{
			return true;
		}
		public override void adjustForSectionInsert(int cpStart, int length, ElementModel source)
		{
			// An insert exactly at the section start moves the whole section forward by length
			// instead of growing it, so the inserted content ends up before this section.
			if (cpStart == StartInternal)
				this.bumpForInsert(length);
			else
				base.adjustForSectionInsert (cpStart, length, source);
		}

		/// <summary>
		/// Pass Section.HeaderType.All, Section.HeaderType.FirstPage, 
		///		or Section.HeaderType.Odd.
		/// </summary>
		public ElementModel getFooter(Section.HeaderFooterType type)
		{
			// Footer mapping: All and Odd give 3, Even gives 2, FirstPage gives 5. Any other value
			// is passed as 0.
			int typeInt = 0;

			if (type == Section.HeaderFooterType.All)
				typeInt = 3;

			if (type == Section.HeaderFooterType.Odd)
				typeInt = 3;
			else if (type == Section.HeaderFooterType.Even)
				typeInt = 2;
			else if (type == Section.HeaderFooterType.FirstPage) 
				typeInt = 5;

			return _hdrFooterTable.getHeaderFooter(_doc, _sepx, typeInt, true);
		}

		/// <summary>
		/// Here are the cases I need to worry about for header_footer types
		///		A Section.HeaderType has no meaning unless the document is
		///		both odd and even, about Titles.  However I can't tell from
		///		the model alone whether the document has extended text so I
		///		should rely on external function to check.
		///		If it's not a doc with odd and even headers/footers, then
		///		"All" returns the header.
		///		However, if an odd or first page layout is asked for, then
		///		success is based on that.
		///		If I ask for a Section.HeaderType.FirstPage header, then this
		///		section must also have titles, or it's a fail.
		///		
		/// </summary>
		public ElementModel getHeader(Section.HeaderFooterType type)
		{
			// Header mapping: All and Odd give 1, FirstPage gives 4. Even gives 0, the same as any
			// unmatched value.
			int typeInt = 0;

			if (type == Section.HeaderFooterType.All)
				typeInt = 1;

			if (type == Section.HeaderFooterType.Odd)
				typeInt = 1;
			else if (type == Section.HeaderFooterType.FirstPage) 
				typeInt = 4;
			else if (type == Section.HeaderFooterType.Even) 
				typeInt = 0;

			return _hdrFooterTable.getHeaderFooter(_doc, _sepx, typeInt, true);
		}

		public ElementModel getHeaderInternal(Section.HeaderFooterType type)
		{
			// Uses the same type mapping as getHeader, so the two must be changed together.
			int typeInt = 0;

			if (type == Section.HeaderFooterType.All)
				typeInt = 1;

			if (type == Section.HeaderFooterType.Odd)
				typeInt = 1;
			else if (type == Section.HeaderFooterType.FirstPage) 
				typeInt = 4;
			else if (type == Section.HeaderFooterType.Even) 
				typeInt = 0;
			return _hdrFooterTable.getHeaderFooter(_doc, _sepx, typeInt, true);
		}

		/// <summary>
		/// Returns the page border code for this section for the appropriate
		/// location.
		/// </summary>
		public BorderCode getBorder(Border.Location location)
		{
			if (location == Border.Location.Top)
			{
				// Each returned border gets a ShadowManager built from all four sides in top,
				// left, bottom, right order. The requested side is passed as the same instance
				// that is returned.
				BorderCode brc = this.TopBorder;
				brc.ShadowManager = new ShadowManager(brc, this.LeftBorder, this.BottomBorder, this.RightBorder);
				return brc;
			}
			else if (location == Border.Location.Right)
			{
				BorderCode brc = this.RightBorder;
				brc.ShadowManager = new ShadowManager(this.TopBorder, this.LeftBorder, this.BottomBorder, brc);
				return brc;
			}
			else if (location == Border.Location.Bottom)
			{
				BorderCode brc = this.BottomBorder;
				brc.ShadowManager = new ShadowManager(this.TopBorder, this.LeftBorder, brc, this.RightBorder);
				return brc;
			}
			else if(location == Border.Location.Left)
			{
				BorderCode brc = this.LeftBorder;
				brc.ShadowManager = new ShadowManager(this.TopBorder, brc, this.BottomBorder, this.RightBorder);
				return brc;
			}
			
			// Any location other than the four sides yields a NullBorder instead of null.
			return new NullBorder();
		}

		public int getColumnWidth(int column)
		{
			return _props.getColumnWidth(column);
		}

		///
		/// THE FOLLOWING METHODS WERE ADDED FOR v1.1 AND ARE USED FOR HEADER AND FOOTER ISSUES
		///
		/// <summary>
		/// Overridden so that we can be sure we're not inserting text into a footnote document
		/// </summary>
		public override void adjustForTextInsert(int cpStart, int length, bool newRun, ElementModel source)
		{
			// Only insertions whose source has SubDocType 0 adjust this section's range. Inserts
			// from any other sub-document leave the section offsets as they are.
			if (source.SubDocType == 0)
				base.adjustForTextInsert (cpStart, length, newRun, source);
		}

	}
}
